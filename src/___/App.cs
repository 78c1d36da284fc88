/*
 * Loads the saved high score, opens the window and constructs texture, keyboard and sound helpers
 * that fill static fields. Title and game scenes then alternate, saving after each finished game;
 * a false result from either closes the window.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

public class App{
 public static string title="ク●ゲヱ";
 public static Win win;
 public static Random rand=new Random();
 //データフォルダ
 public static string ddsDir=Application.StartupPath+"/data/dds/";
 public static string midDir=Application.StartupPath+"/data/mid/";
 public static string wavDir=Application.StartupPath+"/data/wav/";
 //スコア
 public static int score=0;    //今回のスコア
 public static int hiScore=3000; //ハイスコア
 public static int level=0;    //レベル
 //メイン
 public static void Main(){
  File.open();
  //ウィンドウを作成、筆などを作る
  win=new Win();
  win.Show();
  // Needs Win.device, which the Win constructor sets.
  new Tex(Win.device);
  new Keyboard(win);
  new SE(win);
  //メインループ
  while(win.Created){
   //タイトル画面
   if(SceneTitle.scene()){
    //ゲーム
    if(win.Created){
     if(SceneMain.scene()){
      File.save();
      continue;
     }
    }
   }
   //抜ける
   win.Close();
   return;
  }
 }
}
