/*
 * Describes one texture reported by the native converter: its UTF-8 file name, 3x3 matrix,
 * inversion flag, brightness and role.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.VRay.Material
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TextureParams
    {
        [MarshalAs(UnmanagedType.LPUTF8Str)]
        public string FileName;
        public Matrix Matrix;
        public byte Inverted;
        public float Brightness;
        public TextureType Type;

        public bool IsInverted => Inverted != 0;
    }

    public enum TextureType
    {
        Diffuse = 0,
        Bump = 1,
        Roughness = 2,
        Mask = 3
    }

    /// <summary>
    /// Receives each texture by reference, plus the opaque pointer given to the native call.
    /// </summary>
    public delegate void TextureCallback(in TextureParams textureParams, IntPtr userData);
}
