/*
 * Holds the window, device context and rendering context handles, which are created and released
 * through a native DLL. PreCreate stores the window, passes the pixel format by reference and
 * receives hdc and hglrc back. Destroy releases them and zeroes all three handles.
 */
using System;
using System.Runtime.InteropServices;
using CSOpenGL.WGL;

namespace CSOpenGL
{
#pragma warning disable CA1060
public class OpenGLContext
{
    public IntPtr hwnd = IntPtr.Zero;
    public IntPtr hdc = IntPtr.Zero;
    public IntPtr hglrc = IntPtr.Zero;
    [DllImport("CSOpenGLC.DLL", EntryPoint="InitGL")]
    private static extern int InitGL(ref PIXELFORMATDESCRIPTOR pfd, IntPtr 
                                     hwnd, ref IntPtr returnDC, 
                                     ref IntPtr returnGLRC);
    [DllImport("CSOpenGLC.DLL", EntryPoint="DestroyGL")]
    private static extern int DestroyGL(IntPtr hwnd, ref IntPtr hdc);
    public void PreCreate(IntPtr _hwnd, PIXELFORMATDESCRIPTOR pfd) {
        hwnd = _hwnd;
        int errCode = InitGL(ref pfd, _hwnd, ref hdc, ref hglrc);
        // A nonzero native result means setup failed, and the code is put into the exception text.
        if (errCode != 0) throw new OpenGLException("InitGL has exited with "
                                                  + "code "+errCode);
    }
    public void Destroy() {
        // Because hdc is zeroed below, a second call or a call before PreCreate does nothing.
        if (hdc != IntPtr.Zero) { 
            DestroyGL(hwnd, ref hdc);
            hdc = IntPtr.Zero;
            hwnd = IntPtr.Zero;
            hglrc = IntPtr.Zero;
        }
    }
}
#pragma warning restore CA1060

public class OpenGLException : Exception {
    private string _message;
    /// <summary>
    /// Message returns the stored text, because the base constructor is never given the message.
    /// </summary>
    public override string Message { get => _message; }
    public OpenGLException(string message) {
        _message = message;
    }
}
}
