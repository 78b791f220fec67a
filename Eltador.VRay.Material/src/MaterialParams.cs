/*
 * Material settings filled in by the native converter, laid out sequentially so field order
 * matches the native struct, plus enums naming the material and bump-map kinds.
 */
using System.Runtime.InteropServices;

namespace Eltador.VRay.Material
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MaterialParams
    {
        /// <summary>
        /// One-byte flag rather than bool; IsDoubleSided reads any nonzero value as true.
        /// </summary>
        public byte DoubleSided;
        public float Opacity;
        public Color AlbedoColor;
        public float ImageFade;
        public Color EmissiveColor;
        public Color TintColor;
        public float Roughness;
        public float BumpAmount;
        public float Metallic;
        public float Specular;
        public float Refraction;
        public MaterialType MaterialType;
        public BumpMapType BumpMapType;
        /// <summary>
        /// Same one-byte convention as DoubleSided, read through IsSolidGlass.
        /// </summary>
        public byte SolidGlass;

        public bool IsDoubleSided => DoubleSided != 0;
        public bool IsSolidGlass => SolidGlass != 0;
    }

    public enum MaterialType
    {
        Default = 0,
        Grass = 1,
        Water = 2,
        Foliage = 3,
        ClearCoat = 4,
        Glass = 5
    }

    public enum BumpMapType
    {
        Undefined = 0,
        Bump = 1,
        Normal = 2,
        Displacement = 3
    }
}
