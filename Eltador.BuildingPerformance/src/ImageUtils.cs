/*
 * Decodes encoded images and raw pixel buffers into SkiaSharp bitmaps, maps the CAD pixel formats
 * to Skia colour types, and repacks pixel bytes with a 256-bit vector shuffle. Three-byte formats
 * are held by Skia as four bytes per pixel, so raw RGB or BGR input is widened to four bytes
 * before a bitmap is made, and decoded output is narrowed back to three bytes in LoadPixels. Both
 * go through Sample, which validates its arguments and hands off to SampleUnchecked. Decoding
 * failures after a codec is created surface as ContractException from Contract.Assert.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Eltador.Cad.Materials;
using SkiaSharp;

namespace Eltador.BuildingPerformance;

using PixelFormat = Eltador.Cad.Materials.PixelFormat;

public static class ImageUtils
{
   /// <summary>
   /// Bytes in one Vector256&lt;byte&gt;; bounds both the stride and the number of indices a single
   /// shuffle can handle.
   /// </summary>
   internal const int VectorByteWidth = 32;

   public static bool CanBeLoaded(byte[] fileContent)
   {
      using var str = new MemoryStream(buffer: fileContent);
      return CanBeLoaded(data: str);
   }

   /// <summary>
   /// Only creates a codec, which reads enough of the stream to identify the format; no pixels are
   /// decoded.
   /// </summary>
   public static bool CanBeLoaded(Stream data)
   {
      using var codec = SKCodec.Create(stream: data, result: out var result);
      return result is SKCodecResult.Success or SKCodecResult.IncompleteInput;
   }

   public static bool TryLoadBitmapFromEncoding(
      string filePath, [NotNullWhen(returnValue: true)] out SKBitmap? image)
   {
      using var file = File.OpenRead(path: filePath);
      return TryLoadBitmapFromEncoding(data: file, out image);
   }

   public static bool TryLoadBitmapFromEncoding(
      byte[] fileContent, [NotNullWhen(returnValue: true)] out SKBitmap? image)
   {
      using var str = new MemoryStream(buffer: fileContent);
      return TryLoadBitmapFromEncoding(data: str, out image);
   }

   /// <summary>
   /// A codec that reports IncompleteInput is still accepted here; the bitmap takes the codec's
   /// native info, and GetPixels must then return Success or Contract.Assert throws.
   /// </summary>
   public static bool TryLoadBitmapFromEncoding(
      Stream data,
      [NotNullWhen(returnValue: true)] out SKBitmap? image)
   {
      using var codec = SKCodec.Create(stream: data, result: out var result);
      if (result is SKCodecResult.Success or SKCodecResult.IncompleteInput)
      {
         image = new SKBitmap(info: codec.Info);
         result = codec.GetPixels(info: image.Info, pixels: image.GetPixels());
         Contract.Assert(result == SKCodecResult.Success);
         return true;
      }

      image = null;
      return false;
   }

   /// <summary>
   /// Dispatches on the texture source kind: raw bitmaps go through LoadBitmapFromPixels, encoded
   /// content and file paths through the decoder; undecodable data throws, and an unknown source
   /// kind throws ArgumentOutOfRangeException.
   /// </summary>
   public static SKBitmap LoadBitmapFromTextureSource(TextureSource texture)
   {
      return texture switch
      {
         BitmapTextureSource t => LoadBitmapFromPixels(
            width: t.PixelWidth, height: t.PixelHeight, format: t.PixelFormat, pixels: t.Bitmap),
         FileContentTextureSource t
            => TryLoadBitmapFromEncoding(t.Content, out var image) ? image : throw new Exception(message: "Unrecognized image format"),
         FilepathTextureSource t
            => TryLoadBitmapFromEncoding(filePath: t.Filepath, out var image) ? image : throw new Exception(message: "Unrecognized image format"),
         _ => throw new ArgumentOutOfRangeException(paramName: nameof(texture)),
      };
   }

   public static SKBitmap LoadBitmapFromPixels(int width, int height, PixelFormat format, ReadOnlySpan<byte> pixels)
   {
      // Example: a 4x2 R8g8b8 image needs 4 * 2 * 3 = 24 bytes; any other length is rejected.
      if (pixels.Length != width * height * format.BytesPerPixel())
         throw new ArgumentException(message: "The size of the given pixel buffer doesn't match the given width, height, and format.");

      // The pixels are copied into a new managed array and pinned so Skia can hold a raw pointer
      // to it; 3-byte pixels are widened to 4 by appending index -256, which writes 0xFF, so 24
      // bytes become 32.
      var storedPixels = GCHandle.Alloc(
         value: format.BytesPerPixel() != 3 ? pixels.ToArray() : Sample(source: pixels, stride: 3, indices: [0, 1, 2, -256]),
         type: GCHandleType.Pinned);
      var bitmap = new SKBitmap();
      var info = new SKImageInfo(width: width, height: height, colorType: ConvertFormat(format: format));

      // Skia calls this when it releases the installed pixels, and it frees the pinning handle
      // passed as context; until then the array stays pinned.
      void FreePixels(nint _, object? context) => ((GCHandle)context!).Free();
      bitmap.InstallPixels(info: info, pixels: storedPixels.AddrOfPinnedObject(), rowBytes: info.RowBytes, releaseProc: FreePixels, context: storedPixels);
      return bitmap;
   }

   public static SKBitmap LoadBitmapFromImageEncoding(byte[] encodedImageData, PixelFormat preferredFormat)
   {
      using var str = new MemoryStream(buffer: encodedImageData);
      return LoadBitmapFromImageEncoding(stream: str, preferredFormat: preferredFormat);
   }

   /// <summary>
   /// Unlike TryLoadBitmapFromEncoding, this decodes straight into the colour type of
   /// preferredFormat and lets Skia convert; a failed decode throws ContractException.
   /// </summary>
   public static SKBitmap LoadBitmapFromImageEncoding(Stream stream, PixelFormat preferredFormat)
   {
      using var codec = SKCodec.Create(stream: stream);

      var info = codec.Info;
      info.ColorType = ConvertFormat(format: preferredFormat);
      var image = new SKBitmap(info: info);

      var result = codec.GetPixels(info: image.Info, pixels: image.GetPixels());
      Contract.Assert(result == SKCodecResult.Success);
      return image;
   }

   /// <summary>
   /// Both the three- and four-byte BGR formats map to Bgra8888, and R8g8b8 maps to Rgb888x, which
   /// also stores 4 bytes per pixel.
   /// </summary>
   public static SKColorType ConvertFormat(PixelFormat format)
      => format switch
      {
         PixelFormat.Grayscale => SKColorType.Gray8,
         PixelFormat.R8g8b8 => SKColorType.Rgb888x,
         PixelFormat.R8g8b8a8 => SKColorType.Rgba8888,
         PixelFormat.B8g8r8 or PixelFormat.B8g8r8a8 => SKColorType.Bgra8888,
         _ => throw new ArgumentOutOfRangeException(paramName: nameof(format), actualValue: format, message: null),
      };

   /// <summary>
   /// Reverse mapping: Bgra8888 comes back as B8g8r8a8, and any colour type not listed throws
   /// NotSupportedException.
   /// </summary>
   public static PixelFormat ConvertFormat(SKColorType format)
      => format switch
      {
         SKColorType.Gray8 => PixelFormat.Grayscale,
         SKColorType.Rgb888x => PixelFormat.R8g8b8,
         SKColorType.Rgba8888 => PixelFormat.R8g8b8a8,
         SKColorType.Bgra8888 => PixelFormat.B8g8r8a8,
         _ => throw new NotSupportedException(),
      };

   /// <summary>
   /// Decodes into the target colour type and returns a packed copy of the pixels; for 3-byte
   /// targets the 4-byte Skia pixels are narrowed by keeping bytes 0 to 2 of every 4.
   /// </summary>
   public static (int width, int height, byte[] pixels) LoadPixels(Stream stream, PixelFormat targetFormat)
   {
      using var codec = SKCodec.Create(stream: stream);
      var info = codec.Info;
      info.ColorType = ConvertFormat(format: targetFormat);
      using var bitmap = new SKBitmap(info: info);

      var result = codec.GetPixels(info: bitmap.Info, pixels: bitmap.GetPixels());
      Contract.Assert(result == SKCodecResult.Success);
      var pixels = targetFormat.BytesPerPixel() != 3
         ? bitmap.GetPixelSpan().ToArray()
         : Sample(source: bitmap.GetPixelSpan(), stride: 4, indices: [0, 1, 2]);

      return (width: info.Width, height: info.Height, pixels: pixels);
   }

   public static int BytesPerPixel(this PixelFormat format)
      => format switch
      {
         PixelFormat.Grayscale => 1,
         PixelFormat.R8g8b8 or PixelFormat.B8g8r8 => 3,
         PixelFormat.R8g8b8a8 or PixelFormat.B8g8r8a8 => 4,
         _ => throw new ArgumentOutOfRangeException(paramName: nameof(format), actualValue: format, message: null),
      };

   /// <summary>
   /// Builds the output from each stride-byte group of source by taking the bytes named in indices,
   /// in order, into a new array of (source.Length / stride) * indices.Length bytes. Example:
   /// stride 4 with indices [0, 1, 2] turns 16 bytes into 12 by dropping every fourth byte.
   /// </summary>
   public static byte[] Sample(ReadOnlySpan<byte> source, int stride, ReadOnlySpan<int> indices)
   {
      if (stride is <= 0 or > VectorByteWidth) throw new ArgumentOutOfRangeException(paramName: nameof(stride), message: $"Stride must be in range [1; {VectorByteWidth}].");
      if (source.Length % stride != 0) throw new ArgumentOutOfRangeException(paramName: nameof(stride), message: "Stride must divide source evenly.");

      var indicesLen = indices.Length;
      if (indicesLen is <= 0 or > VectorByteWidth) throw new ArgumentOutOfRangeException(paramName: nameof(indices), message: $"Number of indices must be in range [1; {VectorByteWidth}].");
      // A negative index -n writes the constant byte n instead of a source byte; -256 is clamped
      // to 0xFF.
      if (indices.ContainsAnyExceptInRange(lowInclusive: -256, highInclusive: stride - 1))
         throw new ArgumentOutOfRangeException(paramName: nameof(indices), message: "Each index must be in range [-256; stride).");

      var result = new byte[source.Length / stride * indicesLen];
      SampleUnchecked(source: source, destination: result, stride: stride, indices: indices);
      return result;
   }

   /// <summary>
   /// Same as the allocating overload, but writes into a caller-supplied span whose length must
   /// equal the computed output size exactly.
   /// </summary>
   public static void Sample(ReadOnlySpan<byte> source, Span<byte> destination, int stride, ReadOnlySpan<int> indices)
   {
      var destLen = source.Length / stride * indices.Length;
      if (destination.Length != destLen) throw new ArgumentException(message: $"Destination size must be {destLen} bytes to accomodate the sampled data.", paramName: nameof(destination));
      if (stride is <= 0 or > VectorByteWidth) throw new ArgumentOutOfRangeException(paramName: nameof(stride), message: $"Stride must be in range [1; {VectorByteWidth}].");
      if (source.Length % stride != 0) throw new ArgumentOutOfRangeException(paramName: nameof(stride), message: "Stride must divide source evenly.");

      var indicesLen = indices.Length;
      if (indicesLen is <= 0 or > VectorByteWidth) throw new ArgumentOutOfRangeException(paramName: nameof(indices), message: $"Number of indices must be in range [1; {VectorByteWidth}].");
      if (indices.ContainsAnyExceptInRange(lowInclusive: -256, highInclusive: stride - 1))
         throw new ArgumentOutOfRangeException(paramName: nameof(indices), message: "Each index must be in range [-256; stride).");

      SampleUnchecked(source: source, destination: destination, stride: stride, indices: indices);
   }

   /// <summary>
   /// Handles as many whole groups as fit in one 32-byte vector per step: numStrides is the larger
   /// of the input and output group sizes, so sourceDiv and destinDiv both stay within 32 bytes.
   /// Example: stride 3 with 4 indices gives 32 / 4 = 8 groups, sourceDiv 24 and destinDiv 32;
   /// stride 4 with 3 indices gives sourceDiv 32 and destinDiv 24.
   /// </summary>
   private static unsafe void SampleUnchecked(ReadOnlySpan<byte> source, Span<byte> destination, int stride, ReadOnlySpan<int> indices)
   {
      var indicesLen = indices.Length;
      var numStrides = Math.Max(val1: stride, val2: indicesLen);
      var sourceDiv = VectorByteWidth / numStrides * stride;
      var destinDiv = VectorByteWidth / numStrides * indicesLen;

      var indexAccum = stackalloc byte[VectorByteWidth];
      // Shuffle mask: output byte i takes byte indices[i % n] of group i / n, offset by that
      // group's start. Negative indices get 128, which lies outside 0..31, so Vector256.Shuffle
      // yields zero in that lane.
      for (var i = 0; i < destinDiv; i++)
      {
         var threadIndex = indices[i % indicesLen];
         indexAccum[i] = threadIndex >= 0
            ? (byte)(threadIndex + i / indicesLen * stride)
            : (byte)128;
      }

      var shuffleMask = Vector256.Load(source: indexAccum);

      // OR mask: lanes from a negative index -n receive the constant n, capped at 255, on top of
      // the zero from the shuffle; all other lanes get 0 and pass through unchanged.
      for (var i = 0; i < destinDiv; i++)
      {
         var threadIndex = -indices[i % indicesLen];
         indexAccum[i] = threadIndex > 0 ? (byte)Math.Min(val1: threadIndex, val2: 255) : (byte)0;
      }

      var unsetMask = Vector256.Load(source: indexAccum);

      fixed (byte* sourceBasePtr = &source.GetPinnableReference())
      fixed (byte* destinBasePtr = &destination.GetPinnableReference())
      {
         var sourceLoadEnd = sourceBasePtr + source.Length;
         var sourceLoadBound = sourceLoadEnd - VectorByteWidth;
         var sourceLoadPtr = sourceBasePtr;
         var destinSaveEnd = destinBasePtr + destination.Length;
         var destinSavePtr = destinBasePtr;

         // The fast path needs 32 readable source bytes and 32 writable destination bytes; the
         // full vector store may write past destinDiv, but the pointer only advances by destinDiv,
         // so the next step overwrites those bytes.
         while (sourceLoadPtr < sourceLoadBound && destinSaveEnd - destinSavePtr >= VectorByteWidth)
         {
            var line = Vector256.Load(source: sourceLoadPtr);
            var shuffled = Vector256.Shuffle(vector: line, indices: shuffleMask);
            var unset = Vector256.BitwiseOr(left: shuffled, right: unsetMask);
            unset.Store(destination: destinSavePtr);

            sourceLoadPtr += sourceDiv;
            destinSavePtr += destinDiv;
         }

         // The last iteration is special so that there are no read or write overflows
         while (destinSavePtr < destinSaveEnd)
         {
            var residue = sourceLoadEnd - sourceLoadPtr;
            // The remaining source is staged in indexAccum, which is free again because both masks
            // are already loaded, so the vector load cannot read past the end of source.
            Unsafe.CopyBlock(destination: indexAccum, source: sourceLoadPtr, byteCount: (uint)Math.Min(val1: residue, val2: sourceDiv));

            var line = Vector256.Load(source: indexAccum);
            var shuffled = Vector256.Shuffle(vector: line, indices: shuffleMask);
            var unset = Vector256.BitwiseOr(left: shuffled, right: unsetMask);
            unset.Store(destination: indexAccum);

            // Only the bytes that still fit in the destination are copied out.
            var copyRegion = Math.Min(val1: destinSaveEnd - destinSavePtr, val2: destinDiv);
            Unsafe.CopyBlock(destination: destinSavePtr, source: indexAccum, byteCount: (uint)copyRegion);

            sourceLoadPtr += sourceDiv;
            destinSavePtr += destinDiv;
         }
      }
   }
}
