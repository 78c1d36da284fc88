/*
 * Stores the high score in a binary file holding the title string, a version number and the score,
 * read and written in the same order.
 */
using System;
using System.Windows.Forms;
using System.IO;

public class File{
 private static int version = 20051222;
 private static string fileName = Application.StartupPath + "/data/savedata";
//-─=≡≒ メソド ≒≡=─-
 //セーブ
 public static void save(){
  //開く
  using(BinaryWriter bw=new BinaryWriter(
   new FileStream(fileName,FileMode.Create))){
   //タイトル&バージョン&ハイスコアを書き込む
   bw.Write(App.title);
   bw.Write(version);
   bw.Write(App.hiScore);
  }
 }
 //ロード
 public static void open(){
  // Any failure, including a missing file or a title or version mismatch, rewrites the file with
  // the current high score.
  try{
   //開く
   using(BinaryReader br=new BinaryReader(
    new FileStream(fileName,FileMode.Open))){
    //タイトルが違ったら何もしねぇ
    if(br.ReadString()!=App.title) throw new Exception();
    //古い&新しすぎるバージョンだったら何もしねぇ
    if(br.ReadInt32()!=version) throw new Exception();
    //ハイスコアを読め
    App.hiScore=br.ReadInt32();
   }
  }catch{
   //余所からファイルを勝手に拾ってきた場合、
   //もしくはファイルが無い場合のみ、
   //新しく作る。
   save();
  }
 }
}
