/*
 * Loads every sprite sheet from the dds folder into one static array indexed by the enum, so
 * drawing code passes enum values. len sizes the array and must stay last. Needs a created
 * Direct3D device.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

public class Tex{
 public enum enumType{
  /// <summary>
  /// Font sheets used by Win.drawFont.
  /// </summary>
  x20,
  x40,
  title,
  ri,
  so,
  kuri,
  kuso,
  kago,
  len
 };
 public static Texture[] tex;
 public Tex(Device _device){
  tex=new Texture[(int)enumType.len];
  tex[(int)enumType.x20]=TextureLoader.FromFile(_device,App.ddsDir+"0x20.dds");
  tex[(int)enumType.x40]=TextureLoader.FromFile(_device,App.ddsDir+"0x40.dds");
  //ク●ゲヱ
  tex[(int)enumType.title]=TextureLoader.FromFile(_device,App.ddsDir+"title.dds");
  tex[(int)enumType.ri]=TextureLoader.FromFile(_device,App.ddsDir+"ri.dds");
  tex[(int)enumType.so]=TextureLoader.FromFile(_device,App.ddsDir+"so.dds");
  tex[(int)enumType.kuri]=TextureLoader.FromFile(_device,App.ddsDir+"kuri.dds");
  tex[(int)enumType.kuso]=TextureLoader.FromFile(_device,App.ddsDir+"kuso.dds");
  tex[(int)enumType.kago]=TextureLoader.FromFile(_device,App.ddsDir+"kago.dds");
 }
}
