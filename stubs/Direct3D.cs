//Managed DirectX 1.1 の Direct3D の代わり。
//System.Drawing で裏画面に描き、Presentでコントロールに映して次の1/60秒まで待つ。
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D{
 public enum DeviceType{Hardware};
 public enum CreateFlags{HardwareVertexProcessing,SoftwareVertexProcessing};
 public enum SwapEffect{Discard};
 public enum ClearFlags{Target};
 public enum SpriteFlags{AlphaBlend};
 public class PresentParameters{
  public bool Windowed;
  public SwapEffect SwapEffect;
 }
 public class Device{
  private Control control;
  private Bitmap buffer;
  internal Graphics graphics;
  private static Stopwatch clock=Stopwatch.StartNew();
  /// <summary>
  /// Adapter, type, flags and parameters are ignored; drawing goes to a bitmap sized once from the
  /// client area.
  /// </summary>
  public Device(int _adapter,DeviceType _type,Control _control,CreateFlags _flags,PresentParameters _param){
   control=_control;
   buffer=new Bitmap(_control.ClientSize.Width,_control.ClientSize.Height);
   graphics=Graphics.FromImage(buffer);
  }
  public void Clear(ClearFlags _flags,Color _color,float _z,int _stencil){
   graphics.Clear(_color);
  }
  public void BeginScene(){}
  public void EndScene(){}
  public void Present(){
   using(Graphics g=control.CreateGraphics()) g.DrawImageUnscaled(buffer,0,0);
   //垂直同期の代わり
   long tick=clock.ElapsedMilliseconds*60/1000;
   while(clock.ElapsedMilliseconds*60/1000==tick) Thread.Sleep(1);
  }
 }
 public class Texture{
  internal Bitmap bitmap;
 }
 public class TextureLoader{
  //DDSはPfimで読む
  public static Texture FromFile(Device _device,string _file){
   using(Pfim.IImage image=Pfim.Pfim.FromFile(_file)){
    Bitmap bitmap=new Bitmap(image.Width,image.Height,PixelFormat.Format32bppArgb);
    BitmapData data=bitmap.LockBits(new Rectangle(0,0,image.Width,image.Height),
     ImageLockMode.WriteOnly,PixelFormat.Format32bppArgb);
    System.Runtime.InteropServices.Marshal.Copy(image.Data,0,data.Scan0,image.Stride*image.Height);
    bitmap.UnlockBits(data);
    return new Texture{bitmap=bitmap};
   }
  }
 }
 public class Sprite{
  private Device device;
  public Sprite(Device _device){
   device=_device;
  }
  /// <summary>
  /// Flags are ignored; blending always comes from the colour matrix in Draw2D.
  /// </summary>
  public void Begin(SpriteFlags _flags){}
  public void End(){}
  public void Draw2D(Texture _texture,Rectangle _rectangle,SizeF _size,PointF _position,Color _color){
   //色を掛ける
   ColorMatrix cm=new ColorMatrix();
   cm.Matrix00=_color.R/255f;
   cm.Matrix11=_color.G/255f;
   cm.Matrix22=_color.B/255f;
   cm.Matrix33=_color.A/255f;
   using(ImageAttributes ia=new ImageAttributes()){
    ia.SetColorMatrix(cm);
    device.graphics.DrawImage(_texture.bitmap,
     Rectangle.Round(new RectangleF(_position,_size)),
     _rectangle.X,_rectangle.Y,_rectangle.Width,_rectangle.Height,GraphicsUnit.Pixel,ia);
   }
  }
 }
}
