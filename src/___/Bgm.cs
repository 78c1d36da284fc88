/*
 * Plays one MIDI tune at a time, named by enum value under App.midDir; update restarts a looping
 * tune once it reaches its end.
 */
using System;
using Microsoft.DirectX.AudioVideoPlayback;

public class Bgm{
 public enum enumType{
  title,main,gameOver,len
 };
 //今の曲
 private static Audio audio;
 //ループするか
 private static bool loop;
 //再生
 public static void play(enumType _type,bool _loop){
  //前の曲を止める
  if(audio!=null) audio.Stop();
  // If loading fails, audio stays null and update does nothing.
  audio=null;
  loop=_loop;
  try{
   audio=new Audio(App.midDir+_type+".mid");
   audio.Play();
  }catch(Exception _e){
   Console.WriteLine(_e.Message);
  }
 }
 //ループの最初で呼ぶ
 public static void update(){
  if(audio==null||!loop) return;
  //最後まで来たら最初から
  if(audio.Duration<=audio.CurrentPosition){
   audio.Stop();
   audio.Play();
  }
 }
}
