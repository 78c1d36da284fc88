/*
 * Provides the window, the Direct3D device and a shared sprite batch, plus per-frame begin and end
 * that every scene loop calls around its drawing. begin updates music and keyboard, clears and
 * opens the scene; end draws score, high score and level, finishes input, presents and pumps
 * window messages. Drawing uses a fixed 640x480 space scaled to the client size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

public class Win:Form{
//-─=≡≒ I-parts ≒≡=─-
 public static int scroll=0;
 //今描画ループ中でありませんかー
 private static bool beginning=false;
 public static Device device;
 public static Sprite sprite;
//-─=≡≒ Constructor ≒≡=─-
 public Win(){
  Icon=new Icon(Application.StartupPath+"/data/ico/ク●ゲヱ.ico");
  Text=App.title;
  ClientSize=new Size(640,480);
  //DirectXの設置
  PresentParameters param=new PresentParameters();
  param.Windowed=true;
  param.SwapEffect=SwapEffect.Discard;
  //HAL+HARD
  try{
   // Tries hardware vertex processing first, then software vertex processing; a second failure
   // only shows a message.
   device=new Device(0,DeviceType.Hardware,this,CreateFlags.HardwareVertexProcessing,param);
  }catch{
   //hal
   try{
    device=new Device(0,DeviceType.Hardware,this,CreateFlags.SoftwareVertexProcessing,param);
   }catch(Exception _e){
    MessageBox.Show(_e.Message);
   }
  }
  //筆
  sprite=new Sprite(device);
 }
//-─=≡≒ Static ≒≡=─-
 //描画ループの最初で呼ぶ
 public static void begin(){
  //描画中
  if(beginning){
   //終わる
   end();
  }
  //BGMやるよ
  Bgm.update();
  //キーボード訪問
  Keyboard.begin();
  //ウィンドウ内を黒く塗りつぶすが
  device.Clear(ClearFlags.Target,Color.Black,1,0);
  //今から描画します。
  device.BeginScene();
  sprite.Begin(SpriteFlags.AlphaBlend);
  //描画中
  beginning=true;
 }
 //描画ループの最後で呼ぶ
 public static void end(){
  //スコアの位置に表示
  int x=32;
  // HUD rows add scroll, so they slide with the title art.
  int y=scroll+8;
  drawFont(x,y,"SCORE",Color.Red);
  y+=16;
  // Each digit comes from division and modulo, giving six fixed digits with leading zeros; 3000
  // shows as 003000, and from a million up only the low six digits remain.
  drawFont(x     ,y,((App.score/100000)%10).ToString(),Color.White);
  drawFont(x+16,y,((App.score/ 10000)%10).ToString(),Color.White);
  drawFont(x+32,y,((App.score/  1000)%10).ToString(),Color.White);
  drawFont(x+48,y,((App.score/   100)%10).ToString(),Color.White);
  drawFont(x+64,y,((App.score/    10)%10).ToString(),Color.White);
  drawFont(x+80,y,((App.score/     1)%10).ToString(),Color.White);
  //ハイスコア表示
  x=240;
  y=scroll+8;
  drawFont(x,y,"HI-SCORE",Color.Red);
  x+=16;
  y+=16;
  drawFont(x     ,y,((App.hiScore/100000)%10).ToString(),Color.White);
  drawFont(x+16,y,((App.hiScore/ 10000)%10).ToString(),Color.White);
  drawFont(x+32,y,((App.hiScore/  1000)%10).ToString(),Color.White);
  drawFont(x+48,y,((App.hiScore/   100)%10).ToString(),Color.White);
  drawFont(x+64,y,((App.hiScore/    10)%10).ToString(),Color.White);
  drawFont(x+80,y,((App.hiScore/     1)%10).ToString(),Color.White);
  //レベル表示
  x=528;
  y=scroll+8;
  drawFont(x,y,"LEVEL",Color.Red);
  x+=32;
  y+=16;
  // Level shows three digits, so level 7 appears as 007.
  drawFont(x     ,y,((App.level/100)%10).ToString(),Color.White);
  drawFont(x+16,y,((App.level/ 10)%10).ToString(),Color.White);
  drawFont(x+32,y,((App.level/  1)%10).ToString(),Color.White);
  //キーボード訪問終了
  Keyboard.end();
  sprite.End();
  //今終わりました。
  device.EndScene();
  //画面に映せ
  device.Present();
  //windowsイベント処理
  Application.DoEvents();
  //描画終わり
  beginning=false;
 }
 //君の出番だよサイザー
 public static void drawSprite(
  Tex.enumType _texID,Rectangle _rectangle,SizeF _sizeF,
  PointF _pointF,Color _color){
  //画面の大きさ
  float w=App.win.ClientSize.Width/640f;
  float h=App.win.ClientSize.Height/480f;
  sprite.Draw2D(
   Tex.tex[(int)_texID],
   _rectangle,
   new SizeF(_sizeF.Width*w,_sizeF.Height*h),
   new PointF(_pointF.X*w,_pointF.Y*h),
   _color);
 }
 //フォント描画
 public static void drawFont(float _x,float _y,string _str,Color _color){
  char[] ch=_str.ToCharArray();
  for(int i=0;i<ch.Length;i++){
   char ca=ch[i];
   Tex.enumType te=Tex.enumType.x20;
   int y=0;
   // Characters from space to '9' come from the x20 sheet and '@' to '_' from x40, one 16-pixel
   // row each; for 'A', y is 1, so row 16. Any other character falls back to row 0 of x20.
   if(' '<=ca&&ca<='9'){
    te=Tex.enumType.x20;
    y=ca-' ';
   }else if('@'<=ca&&ca<='_'){
    te=Tex.enumType.x40;
    y=ca-'@';
   }
   drawSprite(
    te,
    new Rectangle(0,16*y,15,15),new SizeF(15,15),
    new PointF(_x+16*i,_y),_color);
  }
 }
}
