/*
 * Runs the catching game: the arrow keys move a basket along the bottom while objects fall from
 * the top. Each loop pass is one frame stepping a phase machine; catching kuri scores, catching
 * kuso moves through miss and game over to an optional new high score. Returns false on Escape,
 * true after the result screens or when the window closes.
 */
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
 //今のフェイズ
 private static enumPhase phase;
 //フェイズのフレーム
 private static int frame;
 //かご
 private static Object kago;
 //落ちてくる物
 private static Object[] obj=new Object[16];
 /// <summary>
 /// Also called mid-game when R is pressed; recreating the pool leaves every object disabled, since
 /// enable defaults to false.
 /// </summary>
 private static void reset(){
  //スコアリセット
  App.score=0;
  App.level=1;
  Win.scroll=0;
  //全部消す
  for(int i=0;i<obj.Length;i++) obj[i]=new Object(Tex.enumType.kuri);
  //かごは下の真ん中
  kago=new Object(Tex.enumType.kago);
  kago.enable=true;
  kago.position=new PointF(320,464);
  kago.end();
  phase=enumPhase.plaing;
  frame=0;
  //BGM再生
  Bgm.play(Bgm.enumType.main,true);
 }
 public static bool scene(){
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
   frame++;
   switch(phase){
   case enumPhase.plaing:
    //かごを動かす
    if(Keyboard.down(Key.Left)) kago.position.X-=4;
    if(Keyboard.down(Key.Right)) kago.position.X+=4;
    kago.position.X=Math.Max(16,Math.Min(624,kago.position.X));
    //レベルが上がるほど沢山投げ込む
    if(frame%Math.Max(10,60-App.level*5)==0){
     for(int i=0;i<obj.Length;i++){
      if(obj[i].enable) continue;
      //たまにクソ
      obj[i].texID=App.rand.Next(5)==0?Tex.enumType.kuso:Tex.enumType.kuri;
      obj[i].enable=true;
      obj[i].position=new PointF(16+App.rand.Next(608),-16);
      //レベルが上がるほど速い
      obj[i].speed=new PointF(0,1+App.level);
      obj[i].end();
      SE.play(SE.enumType.pyu);
      // Only one object spawns per interval; if all 16 are active, none does.
      break;
     }
    }
    //落とす
    float rim=kago.position.Y-16;
    for(int i=0;i<obj.Length;i++){
     Object o=obj[i];
     if(!o.enable) continue;
     o.position.X+=o.speed.X;
     o.position.Y+=o.speed.Y;
     //かごの縁を跨いだら取った
     if(o.lastPosition.Y<rim&&rim<=o.position.Y&&Math.Abs(o.position.X-kago.position.X)<=16){
      o.se();
      o.enable=false;
      if(o.texID==Tex.enumType.kuso){
       phase=enumPhase.miss;
       frame=0;
      }else{
       App.score+=100;
       // Level follows score: 900 points give level 1, 1000 give level 2.
       App.level=1+App.score/1000;
      }
     }
     //下に落ちた
     if(496<o.position.Y) o.enable=false;
    }
    break;
   case enumPhase.miss:
    //一秒止まる
    if(60<=frame){
     phase=enumPhase.gameOver;
     Bgm.play(Bgm.enumType.gameOver,false);
    }
    break;
   case enumPhase.gameOver:
    Win.drawFont(320-9*8,232,"GAME OVER",Color.White);
    if(Keyboard.downNow(Key.Return)||Keyboard.downNow(Key.Space)){
     //ハイスコアを越えたか
     if(App.hiScore<App.score){
      App.hiScore=App.score;
      phase=enumPhase.hiScore;
     }else{
      return true;
     }
    }
    break;
   case enumPhase.hiScore:
    //点滅
    Win.drawFont(320-8*8,232,"HI-SCORE",
     new Color[]{Color.Red,Color.Green,Color.Blue}[App.rand.Next(3)]);
    if(Keyboard.downNow(Key.Return)||Keyboard.downNow(Key.Space)) return true;
    break;
   }
   //描け
   kago.draw();
   kago.end();
   for(int i=0;i<obj.Length;i++){
    obj[i].draw();
    obj[i].end();
   }
   //筆を置け
   Win.end();
  }
  //終わり
  return true;
 }
}
