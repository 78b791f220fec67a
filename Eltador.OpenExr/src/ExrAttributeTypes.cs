/*
 * Managed copies of the OpenEXR attribute enums and value structs, laid out byte for byte like the
 * native ones so the reader can copy a value out of native memory with a single pointer cast. The
 * enums carry the native numbers, and the structs are plain unmanaged fields with no logic. That
 * lets them serve as the T of ExrAttribute<T> and be read by CreateAttribute<T>.
 */
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

/// <summary>
/// The values follow exr_compression_t in openexr_attr.h.
/// </summary>
public enum ExrCompression
{
	None = 0,
	Rle = 1,
	Zips = 2,
	Zip = 3,
	Piz = 4,
	Pxr24 = 5,
	B44 = 6,
	B44a = 7,
	Dwaa = 8,
	Dwab = 9
}

/// <summary>
/// The values follow exr_attribute_type_t in openexr_attr.h.
/// </summary>
public enum ExrAttributeType
{
	/// <summary>
	/// Values after Unknown are implicit and count up by one (Box2i = 1 through Opaque = 29), so
	/// inserting or reordering a member shifts every later value away from the native numbering.
	/// </summary>
	Unknown = 0,
	Box2i,
	Box2f,
	ChannelList,
	Chromaticities,
	Compression,
	Double,
	EnvMap,
	Float,
	FloatVector,
	Int,
	KeyCode,
	LineOrder,
	M33f,
	M33d,
	M44f,
	M44d,
	Preview,
	Rational,
	String,
	StringVector,
	TileDesc,
	TimeCode,
	V2i,
	V2f,
	V2d,
	V3i,
	V3f,
	V3d,
	Opaque
}

/// <summary>
/// Chooses whether the attribute index given to GetAttributeByIndex counts in the order the file
/// stores attributes or in sorted order.
/// </summary>
public enum ExrAttributeListAccessMode
{
	FileOrder = 0,
	SortedOrder = 1
}

// The value structs below are declared under #pragma pack(push, 1) in openexr_attr.h, so they
// are packed to 1 byte here too; only the tile descriptor (9 bytes) differs from natural layout.

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector2i
{
	/// <summary>
	/// Two 4-byte ints make 8 bytes; Box2i embeds two of these as Min and Max, giving 16 bytes.
	/// </summary>
	public int X;
	public int Y;

	public ExrAttributeVector2i(int x, int y)
	{
		X = x;
		Y = y;
	}
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector2f
{
	public float X;
	public float Y;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector2d
{
	public double X;
	public double Y;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector3i
{
	public int X;
	public int Y;
	public int Z;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector3f
{
	public float X;
	public float Y;
	public float Z;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeVector3d
{
	public double X;
	public double Y;
	public double Z;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeBox2i
{
	public ExrAttributeVector2i Min;
	public ExrAttributeVector2i Max;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeBox2f
{
	public ExrAttributeVector2f Min;
	public ExrAttributeVector2f Max;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeChromaticities
{
	public float RedX;
	public float RedY;
	public float GreenX;
	public float GreenY;
	public float BlueX;
	public float BlueY;
	public float WhiteX;
	public float WhiteY;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeKeyCode
{
	public int FilmMfcCode;
	public int FilmType;
	public int Prefix;
	public int Count;
	public int PerfOffset;
	public int PerfsPerFrame;
	public int PerfsPerCount;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ExrAttributeMatrix3x3f
{
	/// <summary>
	/// The fixed buffer keeps all nine floats inside the struct (36 bytes), so one *(T*)
	/// dereference copies the whole matrix.
	/// </summary>
	public fixed float M[9];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ExrAttributeMatrix3x3d
{
	public fixed double M[9];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ExrAttributeMatrix4x4f
{
	public fixed float M[16];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ExrAttributeMatrix4x4d
{
	public fixed double M[16];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeRational
{
	public int Num;
	public uint Denom;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeTimeCode
{
	public uint TimeAndFlags;
	public uint UserData;
}

/// <summary>
/// LevelAndRound holds the level mode in its low 4 bits and the round mode in its high 4 bits.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExrAttributeTileDescriptor
{
	/// <summary>
	/// This struct is 4 + 4 + 1 = 9 bytes only because of Pack = 1; natural layout would pad it to
	/// 12, and a copy would read 3 bytes past the native value. For example, LevelAndRound 0x21
	/// gives level mode 1 and round mode 2.
	/// </summary>
	public uint XSize;
	public uint YSize;
	public byte LevelAndRound;
}
