/*
 * Loads three wave files into DirectSound buffers and plays one on request. If setup throws, the
 * error is printed and play does nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

public class SE{
 /// <summary>
 /// Enum values double as array indices, so ko, pyu, buchu must stay in the buffers' order.
 /// </summary>
 public enum enumType{
  ko,pyu,buchu,len
 };
 private static Device device;
 private static SecondaryBuffer[] se;
 public SE(Control _owner){
  try{
   //装置
   device=new Device();
   device.SetCooperativeLevel(_owner,CooperativeLevel.Normal);
   //バッファー設定
   BufferDescription bd=new BufferDescription();
   //バッファー
   se=new SecondaryBuffer[]{
    new SecondaryBuffer(App.wavDir+"ko.wav",bd,device),
    new SecondaryBuffer(App.wavDir+"pyu.wav",bd,device),
    new SecondaryBuffer(App.wavDir+"buchu.wav",bd,device),
   };
  }catch(Exception _e){
   Console.WriteLine(_e.Message);
  }
 }
 public static void play(enumType _type){
  if(se==null) return;
  se[(int)_type].Play(0,BufferPlayFlags.Default);
 }
}
