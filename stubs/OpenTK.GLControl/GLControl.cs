// Stand-in for OpenTK.GLControl and OpenTK.Graphics.Glu.Perspective, which OpenTK 2.0.0 lacks: a GL context
// on the control's own X11 window (LoadAll() is required), and gluPerspective as a GL frustum.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;
namespace OpenTK {
  public class GLControl : UserControl {
    IGraphicsContext ctx; IWindowInfo wi;
    public GLControl() {
      SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
      DoubleBuffered = false;
    }
    static object F(Type t, string n) { return t.GetField(n, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
    protected override void OnHandleCreated(EventArgs e) {
      Type x = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
      if (x != null) {
        wi = Utilities.CreateX11WindowInfo((IntPtr)F(x, "DisplayHandle"), (int)F(x, "ScreenNo"), Handle, (IntPtr)F(x, "RootWindow"), IntPtr.Zero);
      } else wi = Utilities.CreateWindowsWindowInfo(Handle);
      ctx = new GraphicsContext(GraphicsMode.Default, wi);
      ctx.MakeCurrent(wi);
      ((IGraphicsContextInternal)ctx).LoadAll();
      
      base.OnHandleCreated(e);
    }
    protected override void OnHandleDestroyed(EventArgs e) { if (ctx != null) { ctx.Dispose(); ctx = null; } base.OnHandleDestroyed(e); }
    /// <summary>
    /// Without a live handle, this method and SwapBuffers do nothing, while OpenTK's GLControl
    /// first creates the handle and throws ObjectDisposedException once the control is disposed.
    /// </summary>
    public void MakeCurrent() { if (ctx != null) ctx.MakeCurrent(wi); }
    public void SwapBuffers() { if (ctx != null) ctx.SwapBuffers(); }
  }
}
namespace OpenTK.Graphics {
  public static class Glu {
    public static void Perspective(double fovy, double aspect, double zNear, double zFar) {
      double ymax = zNear * System.Math.Tan(fovy * System.Math.PI / 360.0), xmax = ymax * aspect;
      OpenTK.Graphics.OpenGL.GL.Frustum(-xmax, xmax, -ymax, ymax, zNear, zFar);
    }
  }
}
