/*
 * Polls a DirectInput keyboard each frame, keeping this frame's and the previous frame's pressed
 * keys so callers can test held keys or fresh presses. begin must run before queries, end after
 * them.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

public class Keyboard{
 //キーボードの装置
 private static Device device;
 //今フレームのキーの情報
 private static Key[] key;
 //前フレームのキーの情報
 private static Key[] lastKey;
 //キーボードを作る
 public Keyboard(Control _parent){
  device=new Device(SystemGuid.Keyboard);
  device.SetCooperativeLevel(_parent,
   CooperativeLevelFlags.Foreground|
   CooperativeLevelFlags.NonExclusive);
 }
 //ループの最初で呼ぶ
 public static void begin(){
  // If acquiring or reading fails, key keeps the previous frame's list.
  try{
   device.Acquire();
   key=device.GetPressedKeys();
  }catch{}
 }
 //ループの最後で呼ぶ
 public static void end(){
  lastKey=key;
 }
 //今押されているか
 public static bool down(Key _key){
  if(key==null) return false;
  for(int i=0;i<key.Length;i++) if(key[i]==_key) return true;
  return false;
 }
 //前は押されてなかったか
 public static bool downNow(Key _key){
  if(!down(_key)) return false;
  // With no previous frame recorded, any held key counts as newly pressed.
  if(lastKey==null) return true;
  for(int i=0;i<lastKey.Length;i++) if(lastKey[i]==_key) return false;
  return true;
 }
}
