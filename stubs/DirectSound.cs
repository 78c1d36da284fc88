//Managed DirectX 1.1 の DirectSound の代わり。
//音の装置は無いので、WAVファイルを開くだけで、Playは鳴らす代わりにファイル名を標準出力に書く。
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound{
 public enum CooperativeLevel{Normal};
 public enum BufferPlayFlags{Default};
 public class BufferDescription{}
 public class Device{
  /// <summary>
  /// Does nothing, unlike DirectSound, which sets the cooperative level.
  /// </summary>
  public void SetCooperativeLevel(Control _owner,CooperativeLevel _level){}
 }
 public class SecondaryBuffer{
  private string file;
  public SecondaryBuffer(string _file,BufferDescription _description,Device _device){
   //無ければ例外
   File.OpenRead(_file).Dispose();
   file=Path.GetFileName(_file);
  }
  public void Play(int _priority,BufferPlayFlags _flags){
   Console.WriteLine("SecondaryBuffer.Play "+file);
  }
 }
}
