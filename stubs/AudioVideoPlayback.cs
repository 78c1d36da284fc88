//Managed DirectX 1.1 の AudioVideoPlayback の代わり。
//MIDIの音源は無いので、NAudio.Midiで曲の長さを読み、再生中は時計で位置を数え、Playはファイル名を標準出力に書く。
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NAudio.Midi;

namespace Microsoft.DirectX.AudioVideoPlayback{
 public class Audio{
  private string file;
  private Stopwatch clock=new Stopwatch();
  //長さ(秒)
  public double Duration{get;}
  //位置(秒)
  public double CurrentPosition{get{return Math.Min(clock.Elapsed.TotalSeconds,Duration);}}
  /// <summary>
  /// Only MIDI files load here, through NAudio, unlike DirectX, which opens any media file it
  /// supports.
  /// </summary>
  public Audio(string _file){
   MidiFile midi=new MidiFile(_file,false);
   //テンポを追って最後のイベントまでの秒数を数える
   double tempo=500000;
   long last=0;
   foreach(MidiEvent e in midi.Events.SelectMany(_t=>_t).OrderBy(_e=>_e.AbsoluteTime)){
    Duration+=(e.AbsoluteTime-last)*tempo/1000000/midi.DeltaTicksPerQuarterNote;
    last=e.AbsoluteTime;
    if(e is TempoEvent) tempo=((TempoEvent)e).MicrosecondsPerQuarterNote;
   }
   file=Path.GetFileName(_file);
  }
  public void Play(){
   clock.Start();
   Console.WriteLine("Audio.Play "+file);
  }
  //止めて最初に戻す
  public void Stop(){
   clock.Reset();
  }
 }
}
