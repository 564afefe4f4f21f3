/*
 * Managed mirrors of Win32 GDI and WGL structures and flag values, used when calling native code.
 * Enum base types of uint and byte keep each field the width the native layout expects.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CA1712
namespace CSOpenGL.WGL
{

/// <summary>
/// The values are single bits that combine, so double buffer, draw to window and OpenGL support
/// together give 0x25.
/// </summary>
[Flags]
public enum PIXELFORMATDESCRIPTOR_dwFlags : uint
{
    PFD_DOUBLEBUFFER = 0x00000001,
    PFD_DRAW_TO_WINDOW = 0x00000004,
    PFD_SUPPORT_OPENGL = 0x00000020
}
public enum PIXELFORMATDESCRIPTOR_pfiType : byte
{
    PFD_TYPE_RGBA = 0,
    PFD_TYPE_COLORINDEX = 1
}
/// <summary>
/// Each name carries a leading underscore because identifiers cannot start with a digit, and each
/// value equals its bit count.
/// </summary>
public enum PIXELFORMATDESCRIPTOR_BitDepth : byte
{
    _1 = 1,
    _4 = 4,
    _8 = 8,
    _16 = 16,
    _24 = 24,
    _32 = 32
}
public struct POINTFLOAT
{  
    public float x; 
    public float y;
}
public struct GLYPHMETRICSFLOAT
{  
    public float gmfBlackBoxX;
    public float gmfBlackBoxY;
    /// <summary>
    /// A POINTFLOAT gives the glyph's origin.
    /// </summary>
    public POINTFLOAT gmfptGlyphOrigin;
    public float gmfCellIncX;
    public float gmfCellIncY;
}

/// <summary>
/// Sequential layout marshals the fields in declaration order to match the native structure.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct PIXELFORMATDESCRIPTOR {
    /// <summary>
    /// Win32 expects nSize to hold the structure's size in bytes.
    /// </summary>
    public UInt16 nSize;
    public UInt16 nVersion;
    public PIXELFORMATDESCRIPTOR_dwFlags dwFlags;
    public PIXELFORMATDESCRIPTOR_pfiType pfiType;
    public PIXELFORMATDESCRIPTOR_BitDepth cColorBits;
    public byte cRedBits;
    public byte cRedShift;
    public byte cGreenBits;
    public byte cGreenShift;
    public byte cBlueBits;
    public byte cBlueShift;
    public byte cAlphaBits;
    public byte cAlphaShift;
    public byte cAccumBits;
    public byte cAccumRedBits;
    public byte cAccumGreenBits;
    public byte cAccumBlueBits;
    public byte cAccumAlphaBits;
    public byte cDepthBits;
    public byte cStencilBits;
    public byte cAuxBuffers;
    public byte iLayerType;
    public byte bReserved;
    public UInt32 dwLayerMask;
    public UInt32 dwVisibleMask;
    public UInt32 dwDamageMask;
}
}
#pragma warning restore CA1712
