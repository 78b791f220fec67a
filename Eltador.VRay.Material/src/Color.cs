/*
 * Four-float RGBA color laid out sequentially so it matches native memory when marshalled.
 */
using System.Runtime.InteropServices;

namespace Eltador.VRay.Material
{
   [StructLayout(LayoutKind.Sequential)]
    public struct Color
    {
        public float Red;
        public float Green;
        public float Blue;
        public float Alpha;
    }
}
