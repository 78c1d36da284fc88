//Managed DirectX 1.1 の DirectInput の代わり。
//コントロールのKeyDown/KeyUpを追い、今押されているキーを返す。
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput{
 public enum Key{
  Escape=Keys.Escape,Return=Keys.Return,Space=Keys.Space,R=Keys.R,Left=Keys.Left,Right=Keys.Right
 };
 [Flags]
 public enum CooperativeLevelFlags{Foreground=1,NonExclusive=2};
 public class SystemGuid{
  public static readonly Guid Keyboard=Guid.NewGuid();
 }
 public class Device{
  private List<Key> pressed=new List<Key>();
  public Device(Guid _guid){}
  public void SetCooperativeLevel(Control _control,CooperativeLevelFlags _flags){
   _control.KeyDown+=(_s,_e)=>{if(!pressed.Contains((Key)_e.KeyCode)) pressed.Add((Key)_e.KeyCode);};
   _control.KeyUp+=(_s,_e)=>pressed.Remove((Key)_e.KeyCode);
  }
  /// <summary>
  /// Does nothing, unlike DirectInput; keys are tracked from SetCooperativeLevel on.
  /// </summary>
  public void Acquire(){}
  public Key[] GetPressedKeys(){
   return pressed.ToArray();
  }
 }
}
