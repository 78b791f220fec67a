/*
 * Unmanaged copies of the OpenEXR C structures exchanged with the native library, declared with
 * sequential or explicit layout so their sizes and field offsets match the C headers. The file
 * reader and writer pass the context initializer to Initialize. The reader reads attribute and
 * channel list structures through pointers the library fills in. Nothing here has behaviour beyond
 * one cast property, so every change to a field's type, order or offset changes what native code
 * sees.
 */
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

/// <summary>
/// The opaque native context (exr_context_t); only ever used through a pointer.
/// </summary>
internal struct ExrContext
{
}

/// <summary>
/// exr_context_initializer_t from openexr_context.h (104 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrContextInitializer
{
	/// <summary>
	/// Must equal sizeof(ExrContextInitializer), which Default sets; adding or removing a field
	/// changes this value and the 104-byte layout.
	/// </summary>
	public nuint Size;
	/// <summary>
	/// Cdecl function pointers are blittable, so the struct passes to native code unchanged; in
	/// Default every one of them stays null.
	/// </summary>
	public delegate* unmanaged[Cdecl]<ExrContext*, ExrErrorCode, sbyte*, void> ErrorHandlerFunc;
	public delegate* unmanaged[Cdecl]<nuint, void*> AllocFunc;
	public delegate* unmanaged[Cdecl]<void*, void> FreeFunc;
	public void* UserData;
	public delegate* unmanaged[Cdecl]<ExrContext*, void*, void*, ulong, ulong, delegate* unmanaged[Cdecl]<ExrContext*, int, sbyte*, int>, long> ReadFunc;
	public delegate* unmanaged[Cdecl]<ExrContext*, void*, long> SizeFunc;
	public delegate* unmanaged[Cdecl]<ExrContext*, void*, void*, ulong, ulong, delegate* unmanaged[Cdecl]<ExrContext*, int, sbyte*, int>, long> WriteFunc;
	public delegate* unmanaged[Cdecl]<ExrContext*, void*, int, void> DestroyFunc;
	public int MaxImageWidth;
	public int MaxImageHeight;
	public int MaxTileWidth;
	public int MaxTileHeight;
	/// <summary>
	/// Default sets -2 here and -1 for DwaQuality explicitly, because a zero-initialized struct
	/// would otherwise leave 0 in both fields.
	/// </summary>
	public int ZipLevel;
	public float DwaQuality;
	public int Flags;

	/// <summary>
	/// The same values as EXR_DEFAULT_CONTEXT_INITIALIZER.
	/// </summary>
	public static ExrContextInitializer Default => new ExrContextInitializer()
	{
		Size = (nuint)sizeof(ExrContextInitializer),
		ZipLevel = -2,
		DwaQuality = -1f
	};
}

/// <summary>
/// exr_attribute_t: small values are held in the union at offset 24, larger ones are pointed to
/// from there.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct ExrAttributeDescriptor
{
	/// <summary>
	/// Offsets 0 and 8 assume 8-byte pointers, so this layout matches only 64-bit processes; bytes
	/// 18 and 19 are padding before the 4-byte Type.
	/// </summary>
	[FieldOffset(0)] public sbyte* Name;
	[FieldOffset(8)] public sbyte* TypeName;
	[FieldOffset(16)] public byte NameLength;
	[FieldOffset(17)] public byte TypeNameLength;
	[FieldOffset(20)] public ExrAttributeType Type;
	/// <summary>
	/// All five members overlay offset 24, and Type decides which one is valid, as ReadAttribute
	/// shows. UChar holds compression, env map and line order; Double, Float and Int are held
	/// inline; Pointer holds every larger value.
	/// </summary>
	[FieldOffset(24)] public byte UChar;
	[FieldOffset(24)] public double Double;
	[FieldOffset(24)] public float Float;
	[FieldOffset(24)] public int Int;
	[FieldOffset(24)] public void* Pointer;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributeString
{
	/// <summary>
	/// Length is the byte count ExrConvert.ToString reads from Str, so the text does not depend on
	/// a terminating NUL; the struct is 4 + 4 + 8 = 16 bytes.
	/// </summary>
	public int Length;
	public int AllocSize;
	public sbyte* Str;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributeStringVector
{
	public int NumStrings;
	public int AllocSize;
	public ExrAttributeString* Strings;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributeFloatVector
{
	public int Length;
	public int AllocSize;
	public float* Array;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributeChannelListEntry
{
	/// <summary>
	/// Name is embedded by value, so the entry size, and with it the stride of Entries[i], includes
	/// the whole 16-byte string header.
	/// </summary>
	public ExrAttributeString Name;
	public ExrPixelType PixelType;
	public byte PLinear;
	/// <summary>
	/// Fills the three bytes after the one-byte PLinear so that SamplingX follows at a 4-byte
	/// boundary.
	/// </summary>
	public fixed byte Reserved[3];
	public int SamplingX;
	public int SamplingY;

	/// <summary>
	/// The byte is cast straight to the enum, so the enum's values must be the native pLinear
	/// values.
	/// </summary>
	public ExrPerceptualTreatment PerceptualTreatment => (ExrPerceptualTreatment)PLinear;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributeChannelList
{
	public int NumChannels;
	public int NumAlloced;
	public ExrAttributeChannelListEntry* Entries;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrAttributePreview
{
	public uint Width;
	public uint Height;
	public nuint AllocSize;
	public byte* Data;
}

/// <summary>
/// exr_chunk_info_t from openexr_chunkio.h (64 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ExrChunkInfo
{
	public int Idx;
	public int StartX;
	public int StartY;
	public int Height;
	public int Width;
	/// <summary>
	/// Four single bytes fill one 4-byte slot after five ints (20 + 4 = 24), so DataOffset starts
	/// at 24 and five ulongs bring the total to 64.
	/// </summary>
	public byte LevelX;
	public byte LevelY;
	public byte Type;
	public byte Compression;
	public ulong DataOffset;
	public ulong PackedSize;
	public ulong UnpackedSize;
	public ulong SampleCountDataOffset;
	public ulong SampleCountTableSize;
}

/// <summary>
/// exr_coding_channel_info_t from openexr_coding.h (48 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ExrCodingChannelInfo
{
	/// <summary>
	/// The offsets add up to 48: pointer 8, four ints to 24, two bytes to 26, three 2-byte fields
	/// to 32, two ints to 40, then the 8-byte Data union.
	/// </summary>
	public sbyte* ChannelName;
	public int Height;
	public int Width;
	public int XSamples;
	public int YSamples;
	public byte PLinear;
	public sbyte BytesPerElement;
	public ushort DataType;
	public short UserBytesPerElement;
	public ushort UserDataType;
	public int UserPixelStride;
	public int UserLineStride;
	public ExrCodingChannelData Data;
}

/// <summary>
/// The union of the decode target (reading) and the encode source (writing).
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct ExrCodingChannelData
{
	/// <summary>
	/// Both names alias one pointer; reading sets DecodeToPtr and writing sets EncodeFromPtr, so
	/// the same field carries the buffer either way.
	/// </summary>
	[FieldOffset(0)] public byte* DecodeToPtr;
	[FieldOffset(0)] public byte* EncodeFromPtr;
}
