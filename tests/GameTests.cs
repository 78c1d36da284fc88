/*
 * Drives the whole game through App.Main with scripted key presses, then checks the screens, the
 * score, the saved high score and the sounds that the stubs write to standard output. run captures
 * console output, gives App.rand a fixed Dice, and lets a 50 ms timer try one step per tick. A
 * step is a predicate that is retried each tick until it returns true. Every step must pass and
 * the window must close within 40 seconds. The save file and Bgm are also tested directly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class GameTests{
 //投げ込む場所と物を決めるサイコロ
 private class Dice:Random{
  public int value;
  /// <summary>
  /// Returns value modulo the bound; for example, value 304 with a bound of 300 gives 4.
  /// </summary>
  public override int Next(int _max){return value%_max;}
 }
 private static Dice dice=new Dice();
 private static string savedata=Application.StartupPath+"/data/savedata";
 private static StringWriter output;
 private static Keys held;
 //窓にキーを押す・離す
 private static void send(string _method,Keys _key){
  // Calls the protected OnKeyDown or OnKeyUp of the window through reflection, which raises its
  // KeyDown or KeyUp events as a real key would.
  typeof(Control).GetMethod(_method,BindingFlags.NonPublic|BindingFlags.Instance)
   .Invoke(App.win,new object[]{new KeyEventArgs(_key)});
 }
 //押して次の刻みで離す
 private static Func<bool> key(Keys _key){
  // Setting held makes the next tick release the key instead of running a step.
  return ()=>{send("OnKeyDown",_key);held=_key;return true;};
 }
 private static bool played(string _file,int _times=1){
  // Splitting around the name gives one piece more than there are matches; for example, two
  // title.mid lines give three pieces, which is two plays.
  return _times<=output.ToString().Split(new[]{_file},StringSplitOptions.None).Length-1;
 }
 //手順を一つずつ、成り立つまで刻みごとに試しながらApp.Mainを回す
 private static void run(params Func<bool>[] _steps){
  int step=0;
  DateTime limit=DateTime.Now.AddSeconds(40);
  output=new StringWriter();
  TextWriter stdout=Console.Out;
  Console.SetOut(output);
  App.rand=dice;
  // Ticks of this WinForms timer arrive through the message loop of the thread running App.Main.
  Timer timer=new Timer{Interval=50};
  timer.Tick+=(_s,_e)=>{
   if(held!=Keys.None){
    send("OnKeyUp",held);
    held=Keys.None;
   }else if(step<_steps.Length&&_steps[step]()) step++;
   // Closing ends App.Main; any steps not yet passed then fail the assert below.
   if(limit<DateTime.Now) App.win.Close();
  };
  timer.Start();
  try{
   App.Main();
  }finally{
   timer.Dispose();
   Console.SetOut(stdout);
  }
  Assert.Equal(_steps.Length,step);
  Assert.False(App.win.Created);
 }
 private static int savedHiScore(){
  // Clears the score so that the returned value is the one File.open reads from the save file.
  App.hiScore=-1;
  File.open();
  return App.hiScore;
 }
 [Fact]
 public void startTitleAndQuit(){
  //起動したてのハイスコアで、セーブデータ無し
  App.hiScore=3000;
  System.IO.File.Delete(savedata);
  string text=null;
  // The assignment yields true once the title scrolls, recording the caption and the client size
  // at that moment.
  run(()=>0<Win.scroll&&(text=App.win.Text+App.win.ClientSize)!=null,
   key(Keys.Space),()=>Win.scroll==0,
   key(Keys.R),()=>0<Win.scroll&&played("title.mid",2),
   key(Keys.Escape));
  Assert.Equal("ク●ゲヱ{Width=640, Height=480}",text);
  Assert.Equal(3000,savedHiScore());
 }
 [Fact]
 public void closingTheWindowQuits(){
  run(()=>{App.win.Close();return true;});
 }
 [Fact]
 public void escapeInGameQuits(){
  run(key(Keys.Space),key(Keys.Space),()=>played("main.mid"),key(Keys.Escape));
 }
 [Fact]
 public void playMovesCatchesAndMisses(){
  App.hiScore=3000;
  File.save();
  //左端に栗
  dice.value=1;
  run(key(Keys.Space),key(Keys.Space),()=>played("main.mid"),
   ()=>{send("OnKeyDown",Keys.Left);return true;},
   ()=>App.score==100&&played("pyu.wav")&&played("ko.wav"),
   ()=>{send("OnKeyUp",Keys.Left);return true;},
   //やり直し
   key(Keys.R),()=>App.score==0&&played("main.mid",2),
   //真ん中にクソ
   ()=>{dice.value=300;return true;},
   ()=>played("buchu.wav")&&!played("gameOver.mid"),
   ()=>played("gameOver.mid"),
   //ハイスコアに届かないのでタイトルへ
   key(Keys.Space),()=>0<Win.scroll,
   key(Keys.Escape));
  Assert.Equal(3000,savedHiScore());
 }
 [Fact]
 public void beatenHiScoreIsShownAndSaved(){
  App.hiScore=0;
  File.save();
  //真ん中に栗、縁を一気に跨ぐ速さで
  dice.value=304;
  run(key(Keys.Space),key(Keys.Space),()=>played("main.mid"),
   ()=>{App.level=49;return true;},
   ()=>App.score==100&&App.level==1,
   ()=>{dice.value=300;App.level=49;return true;},
   ()=>played("gameOver.mid"),
   key(Keys.Space),()=>App.hiScore==100&&Win.scroll==0,
   key(Keys.Space),()=>0<Win.scroll,
   key(Keys.Escape));
  Assert.Equal(100,savedHiScore());
 }
 [Fact]
 public void savedataOfAnotherTitleOrVersionIsWrittenAnew(){
  // Each header is one the game must reject: another title, or this title with 1 as the number
  // after it. The 99999 after it must not be loaded.
  foreach(object[] head in new[]{new object[]{"よそ",20051222},new object[]{App.title,1}}){
   using(BinaryWriter bw=new BinaryWriter(new FileStream(savedata,FileMode.Create))){
    bw.Write((string)head[0]);
    bw.Write((int)head[1]);
    bw.Write(99999);
   }
   App.hiScore=3000;
   File.open();
   Assert.Equal(3000,App.hiScore);
   // Reading again gives 3000 because the rejected file was written anew with the current score.
   Assert.Equal(3000,savedHiScore());
  }
 }
 [Fact]
 public void loopedMusicStartsAgainAndJingleStaysSilent(){
  output=new StringWriter();
  TextWriter stdout=Console.Out;
  Console.SetOut(output);
  try{
   Bgm.play(Bgm.enumType.title,true);
   Bgm.play(Bgm.enumType.gameOver,false);
   // The jingle must not restart; the looping title below must restart exactly once in 3.5 s,
   // which depends on how long title.mid lasts.
   for(DateTime end=DateTime.Now.AddSeconds(3.5);DateTime.Now<end;) Bgm.update();
   Bgm.play(Bgm.enumType.title,true);
   for(DateTime end=DateTime.Now.AddSeconds(3.5);DateTime.Now<end;) Bgm.update();
  }finally{
   Console.SetOut(stdout);
  }
  Assert.Equal("title.mid gameOver.mid title.mid title.mid ",
   output.ToString().Replace("Audio.Play ","").Replace(Environment.NewLine," "));
 }
}
