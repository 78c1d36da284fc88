/*
 * Shows the title screen: the title pieces scroll up from below one pixel per frame, and Return or
 * Space first skips the scroll, then leaves with true. Escape returns false. Once settled, pieces
 * are tinted a random red, green or blue each frame.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;

public class SceneTitle{
 private static int titleY=48;
 private static void reset(){
  //スクロールリセット
  Win.scroll=480-titleY;
  //BGM再生
  Bgm.play(Bgm.enumType.title,true);
 }
 public static bool scene(){
  int frame=0;
  //リセット
  reset();
  //ループ
  while(App.win.Created){
   //筆を持て
   Win.begin();
   //初期化
   if(Keyboard.downNow(Key.R)) reset();
   //抜ける
   if(Keyboard.downNow(Key.Escape)) return false;
   //スペースキーを押したら降りて来る。既に降りてたら進む。
   if(Keyboard.downNow(Key.Return)||Keyboard.downNow(Key.Space)){
    if(0<Win.scroll){
     Win.scroll=0;
    }else{
     return true;
    }
   }
   //点滅カラーを決める
   Color col=Color.White;
   switch(App.rand.Next(3)){
   case 0:
    col=Color.Red;
    break;
   case 1:
    col=Color.Green;
    break;
   case 2:
    col=Color.Blue;
    break;
   }
   //ク●ゲヱ
   Win.drawSprite(Tex.enumType.title,
    new Rectangle(0,0,128,128),
    new SizeF(128,128),
    new PointF(64,titleY+Win.scroll),
    Win.scroll==0?col:Color.White);
   //スクロールしてんじゃん
   if(0<Win.scroll){
    Win.scroll--;
    Win.drawSprite(Tex.enumType.ri,
     new Rectangle(0,0,128,128),
     new SizeF(128,128),
     new PointF(192,titleY+Win.scroll),Color.White);
    // so is drawn at titleY minus scroll, moving down from above while ri rises, both meeting at
    // titleY.
    Win.drawSprite(Tex.enumType.so,
     new Rectangle(0,0,128,128),
     new SizeF(128,128),
     new PointF(192,titleY-Win.scroll),col);
   }else{
    Win.drawSprite(Tex.enumType.title,
     new Rectangle(128,0,96,128),
     new SizeF(96,128),
     new PointF(192,titleY+Win.scroll),col);
   }
   Win.drawSprite(Tex.enumType.title,
    new Rectangle(224,0,288,128),
    new SizeF(288,128),
    new PointF(288,titleY+Win.scroll),
    Win.scroll==0?col:Color.White);
   //PUSH SPACE
   if(frame/30%2==0){
    string str="PUSH SPACE";
    // Centres using 16-pixel characters: ten characters start at X 240.
    Win.drawFont(320-str.Length/2*16,292+Win.scroll,str,Color.White);
   }
   //(C)
   string str2="(C)1999-2006 SYBELOR";
   Win.drawFont(320-str2.Length/2*16,448+Win.scroll,str2,Color.White);
   //筆を置け
   Win.end();
   frame++;
  }
  //終わり
  return true;
 }
}
