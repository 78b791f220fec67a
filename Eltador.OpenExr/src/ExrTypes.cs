/*
 * Declares the value types the OpenEXR wrapper shares: public enums for error codes, pixel types,
 * line order, storage, tiling and pipeline buffer ids, plus internal unsafe structs for a memory
 * stream and for the decode and encode pipelines. Each pipeline struct pairs every raw buffer
 * pointer with its allocation size. Each also holds unmanaged Cdecl function pointers, one per
 * stage, through which that pipeline's work is invoked. The allocation and free callbacks receive
 * an ExrTranscodingPipelineBufferId that names the buffer in question.
 */
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

/// <summary>
/// Capacity, Position and Length are int, so a stream addressed through Buffer is limited to
/// int.MaxValue bytes.
/// </summary>
internal struct ExrStreamContext
{
	public int Capacity;
	public int Position;
	public int Length;
	public unsafe void* Buffer;
}

public enum ExrDefaultWriteMode
{
	WriteFileDirectly,
	IntermediateTempFile
}

public enum ExrErrorCode
{
	/// <summary>
	/// Only Success is pinned to zero, and every later member takes the previous value plus one, so
	/// inserting or reordering members renumbers all that follow.
	/// </summary>
	Success = 0,
	OutOfMemory,
	MissingContextArgument,
	InvalidArgument,
	ArgumentOutOfRange,
	FileAccess,
	FileBadHeader,
	NotOpenRead,
	NotOpenWrite,
	HeaderNotWritten,
	ReadIO,
	WriteIO,
	NameTooLong,
	MissingRequiredAttribute,
	InvalidAttribute,
	NoAttributeByName,
	AttributeTypeMismatch,
	AttributeSizeMismatch,
	ScanTileMixedapi,
	TileScanMixedapi,
	ModifySizeChange,
	AlreadyWroteAttributes,
	BadChunkLeader,
	CorruptChunk,
	IncorrectPart,
	IncorrectChunk,
	UseScanDeepWrite,
	UseTileDeepWrite,
	UseScanNonDeepWrite,
	UseTileNonDeepWrite,
	InvalidSampleData,
	FeatureNotImplemented,
	Unknown
}

public enum ExrPixelType
{
	UInt = 0,
	Half = 1,
	Float = 2
}

public enum ExrLineOrder
{
	Increasing = 0,
	Decreasing = 1,
	Random = 2
}

public enum ExrStorage
{
	ScanLine = 0,
	Tiled,
	DeepScanLine,
	DeepTiled
}

public enum ExrTileLevelMode
{
	OneLevel = 0,
	MipMapLevels = 1,
	/// <summary>
	/// No explicit value is given here, so this becomes 2 by following MipMapLevels.
	/// </summary>
	RipMapLevels
}

public enum ExrEnvMap
{
	LatLong = 0,
	Cube = 1
}

public enum ExrTileRoundMode
{
	RoundDown = 0,
	RoundUp = 1
}

public enum ExrPerceptualTreatment
{
	PerceptuallyLogarithmic = 0,
	PerceptuallyLinear = 1
}

/// <summary>
/// Sequential layout with Pack = 1 keeps fields in declaration order with no padding; for example,
/// the 2-byte ChannelCount and 2-byte DecodeFlags sit directly before PartIndex with no alignment
/// gap, so the byte layout depends on each field's order and size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct ExrDecodePipeline
{
	public ExrCodingChannelInfo* Channels;
	public short ChannelCount;
	public ushort DecodeFlags;
	public int PartIndex;
	public ExrContext* Context;
	public ExrChunkInfo Chunk;
	public void* DecodingUserData;
	public void* PackedBuffer;
	public nuint PackedAllocSize;
	public void* UnpackedBuffer;
	public nuint UnpackedAllocSize;
	public void* PackedSampleCountTable;
	public nuint PackedSampleCountAllocSize;
	public int* SampleCountTable;
	public nuint SampleCountAllocSize;
	public void* ScratchBuffer1;
	public nuint ScratchAllocSize1;
	public void* ScratchBuffer2;
	public nuint ScratchAllocSize2;
	/// <summary>
	/// The allocator gets the buffer id and a byte count and returns the buffer, while FreeFunc
	/// gets the same id and that pointer.
	/// </summary>
	public delegate* unmanaged[Cdecl]<ExrTranscodingPipelineBufferId, nuint, void*> AllocFunc;
	public delegate* unmanaged[Cdecl]<ExrTranscodingPipelineBufferId, void*, void> FreeFunc;
	/// <summary>
	/// Each stage callback receives the pipeline itself and returns an int status.
	/// </summary>
	public delegate* unmanaged[Cdecl]<ExrDecodePipeline*, int> ReadFunc;
	public delegate* unmanaged[Cdecl]<ExrDecodePipeline*, int> DecompressFunc;
	public delegate* unmanaged[Cdecl]<ExrDecodePipeline*, int> ReallocNonImageDataFunc;
	public delegate* unmanaged[Cdecl]<ExrDecodePipeline*, int> UnpackAndConvertFunc;
	public ExrQuickChannelStore QuickChannelStore;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct ExrEncodePipeline
{
    public ExrCodingChannelInfo* Channels;
    public short ChannelCount;
    public ushort EncodeFlags;
    public int PartIndex;
    public ExrContext* Context;
    public ExrChunkInfo Chunk;
    public void* EncodingUserData;
    public void* PackedBuffer;
    /// <summary>
    /// Unlike decoding, the encoder tracks both bytes used and bytes allocated for its packed and
    /// compressed buffers.
    /// </summary>
    public ulong PackedBytes;
    public nuint PackedAllocSize;
    public int* SampleCountTable;
    public nuint SampleCountAllocSize;
    public void* PackedSampleCountTable;
    public nuint PackedSampleCountBytes;
    public nuint PackedSampleCountAllocSize;
    public void* CompressedBuffer;
    public nuint CompressedBytes;
    public nuint CompressedAllocSize;
    public void* ScratchBuffer1;
    public nuint ScratchAllocSize1;
    public void* ScratchBuffer2;
    public nuint ScratchAllocSize2;
    public delegate* unmanaged[Cdecl]<ExrTranscodingPipelineBufferId, nuint, void*> AllocFunc;
    public delegate* unmanaged[Cdecl]<ExrTranscodingPipelineBufferId, void*, void> FreeFunc;
    public delegate* unmanaged[Cdecl]<ExrEncodePipeline*, int> ConvertAndPackFunc;
    public delegate* unmanaged[Cdecl]<ExrEncodePipeline*, int> CompressFunc;
    public delegate* unmanaged[Cdecl]<ExrEncodePipeline*, int> YieldUntilReadyFunc;
    public delegate* unmanaged[Cdecl]<ExrEncodePipeline*, int> WriteFunc;
    public ExrQuickChannelStore QuickChannelStore;
}

/// <summary>
/// Holds five ExrCodingChannelInfo records inline, with no pointer indirection, so with Pack = 1
/// its size is exactly five times that record's size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct ExrQuickChannelStore
{
	public ExrCodingChannelInfo e0;
	public ExrCodingChannelInfo e1;
	public ExrCodingChannelInfo e2;
	public ExrCodingChannelInfo e3;
	public ExrCodingChannelInfo e4;
}

/// <summary>
/// These explicit values 0 through 6 are what AllocFunc and FreeFunc receive, so renumbering them
/// changes which buffer a callback is told about.
/// </summary>
public enum ExrTranscodingPipelineBufferId
{
	Packed = 0,
	Unpacked = 1,
	Compressed = 2,
	Scratch1 = 3,
	Scratch2 = 4,
	PackedSamples = 5,
	Samples = 6
}
