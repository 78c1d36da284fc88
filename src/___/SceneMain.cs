using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;

public class SceneMain{
 private enum enumPhase{
  plaing,miss,gameOver,hiScore,len
 };
 private class Object{
  //生存
  public bool enable;
  //座標
  public PointF position;
  //最後の座標
  public PointF lastPosition;
  //移動量
  public PointF speed;
  //テクスチャ
  public Tex.enumType texID;
  public Object(Tex.enumType _texID){
   texID=_texID;
  }
  //ループの最後で呼ぶ
  public void end(){
   lastPosition=position;
  }
  //描け
  public void draw(){
   if(!enable) return;
   Win.drawSprite(texID,
    new Rectangle(0,0,32,32),
    new SizeF(32,32),
    new PointF(position.X-16,position.Y-16),
    Color.White);
  }
  //SE鳴らせ
  public void se(){
   if(texID==Tex.enumType.kuri){
    SE.play(SE.enumType.ko);
   }else if(texID==Tex.enumType.kuso){
    SE.play(SE.enumType.buchu);
   }
  }
 }
}
