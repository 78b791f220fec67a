/*
 * Reads every part of an OpenEXR file through a native context and adds the parts to an ExrImage.
 * A subclass must call Initialize, which opens the context with StartRead, before Read is used;
 * every later native call passes that same context, and Dispose closes it with Finish. ReadPart
 * queries the header fields, the compression level where one applies, the attributes and the
 * channels, then DecodeData fills each channel's pixels. Scan-line decoding uses one native buffer
 * per part, split into consecutive per-channel regions; each chunk is decoded into those regions
 * and then copied out of them. Native error codes go through ExrErrorHandler.HandleError.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

abstract internal unsafe partial class ExrReader : NativeObject
{
    /// <summary>
    /// Null until Initialize succeeds; Dispose relies on that to skip Finish.
    /// </summary>
    private ExrContext* _context;

    /// <summary>
    /// All parts are read and decoded before the first one is added, so a failure in any part
    /// leaves the image's part collection unchanged.
    /// </summary>
    public void Read(ExrImage image)
    {
        foreach (var part in ReadParts())
        {
            image.Parts.Add(part);
        }
    }

    /// <summary>
    /// fixed pins the field so that StartRead can store the new context pointer in it. contextData
    /// is passed by address as a local copy, and the native file-name string lives only for the
    /// StartRead call.
    /// </summary>
    protected void Initialize(string fileName, ExrContextInitializer contextData)
    {
        fixed (ExrContext** context = &_context)
        using (var fileNameString = new NativeString(fileName))
        {
            ExrErrorHandler.HandleError(ExrInterop.StartRead(context, fileNameString, &contextData));
        }
    }

    /// <summary>
    /// Returns early when no context was created; otherwise Finish receives the field's address.
    /// The disposing flag is not checked here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (_context == null)
        {
            return;
        }

        fixed (ExrContext** context = &_context)
        {
            ExrErrorHandler.HandleError(ExrInterop.Finish(context));
        }
    }

    /// <summary>
    /// Parts are read from index 0 up to count minus 1, so the array keeps the file's part order.
    /// </summary>
    private ExrPart[] ReadParts()
    {
        int partCount = GetPartCount();
        var parts = new ExrPart[partCount];
        for (int partIndex = 0; partIndex < partCount; partIndex++)
        {
            parts[partIndex] = ReadPart(partIndex);

        }
        return parts;
    }

    /// <summary>
    /// Header fields are read first because compression and storage decide the later steps.
    /// Channels must be added before DecodeData, which looks each channel up by name to attach its
    /// pixels.
    /// </summary>
    private ExrPart ReadPart(int partIndex)
    {
        ExrPart part = new ExrPart()
        {
            Name = GetPartName(partIndex),
            DisplayWindow = GetDisplayWindow(partIndex),
            DataWindow = GetDataWindow(partIndex),
            PixelAspectRatio = GetPixelAspectRatio(partIndex),
            ScreenWindowCenter = GetScreenWindowCenter(partIndex),
            ScreenWindowWidth = GetScreenWindowWidth(partIndex),
            LineOrder = GetLineOrder(partIndex),
            Storage = GetStorage(partIndex),
            Compression = GetCompression(partIndex)
        };

        // Only Zip, Zips, Dwaa and Dwab have a level; for any other compression, CompressionLevel
        // stays 0. The Zip level is an int widened to float.
        switch (part.Compression)
        {
            case ExrCompression.Zip:
            case ExrCompression.Zips:
                part.CompressionLevel = GetZipCompressionLevel(partIndex);
                break;
            case ExrCompression.Dwaa:
            case ExrCompression.Dwab:
                part.CompressionLevel = GetDwaCompressionLevel(partIndex);
                break;
        }

        // Entries for which ReadAttribute returned null are dropped, so the part can hold fewer
        // attributes than GetAttributeCount reported.
        foreach (ExrAttribute? attribute in ReadAttributes(partIndex, ExrAttributeListAccessMode.FileOrder))
        {
            if (attribute != null)
            {
                part.Attributes.Add(attribute);
            }
        }
        foreach (var channel in ReadChannels(partIndex))
        {
            part.Channels.Add(channel);
        }
        DecodeData(partIndex, part);

        return part;
    }


    private int GetPartCount()
    {
        int result;
        ExrErrorHandler.HandleError(ExrInterop.GetPartCount(_context, &result));
        return result;
    }

    /// <summary>
    /// A part without a name attribute gets an empty string instead of an error; any other error
    /// code is still raised.
    /// </summary>
    private string GetPartName(int partIndex)
    {
        sbyte* result;
        var errorCode = ExrInterop.GetPartName(_context, partIndex, &result);
        if (errorCode == ExrErrorCode.NoAttributeByName)
        {
            return string.Empty;
        }

        ExrErrorHandler.HandleError(errorCode);
        // Reads a null-terminated ANSI string; a null pointer yields null, which becomes an empty
        // string.
        return Marshal.PtrToStringAnsi((IntPtr)result) ?? string.Empty;
    }

    private ExrAttributeBox2i GetDisplayWindow(int partIndex)
    {
        ExrAttributeBox2i result;
        ExrErrorHandler.HandleError(ExrInterop.GetDisplayWindow(_context, partIndex, &result));
        return result;
    }

    private ExrAttributeBox2i GetDataWindow(int partIndex)
    {
        ExrAttributeBox2i result;
        ExrErrorHandler.HandleError(ExrInterop.GetDataWindow(_context, partIndex, &result));
        return result;
    }

    private float GetPixelAspectRatio(int partIndex)
    {
        float result;
        ExrErrorHandler.HandleError(ExrInterop.GetPixelAspectRatio(_context, partIndex, &result));
        return result;
    }

    private ExrAttributeVector2f GetScreenWindowCenter(int partIndex)
    {
        ExrAttributeVector2f result;
        ExrErrorHandler.HandleError(ExrInterop.GetScreenWindowCenter(_context, partIndex, &result));
        return result;
    }

    private float GetScreenWindowWidth(int partIndex)
    {
        float result;
        ExrErrorHandler.HandleError(ExrInterop.GetScreenWindowWidth(_context, partIndex, &result));
        return result;
    }

    private ExrLineOrder GetLineOrder(int partIndex)
    {
        ExrLineOrder result;
        ExrErrorHandler.HandleError(ExrInterop.GetLineOrder(_context, partIndex, &result));
        return result;
    }

    private ExrStorage GetStorage(int partIndex)
    {
        ExrStorage result;
        ExrErrorHandler.HandleError(ExrInterop.GetStorage(_context, partIndex, &result));
        return result;
    }

    private ExrCompression GetCompression(int partIndex)
    {
        ExrCompression result;
        ExrErrorHandler.HandleError(ExrInterop.GetCompression(_context, partIndex, &result));
        return result;
    }

    private int GetZipCompressionLevel(int partIndex)
    {
        int value;
        ExrErrorHandler.HandleError(ExrInterop.GetZipCompressionLevel(_context, partIndex, &value));
        return value;
    }

    private float GetDwaCompressionLevel(int partIndex)
    {
        float value;
        ExrErrorHandler.HandleError(ExrInterop.GetDwaCompressionLevel(_context, partIndex, &value));
        return value;
    }

    private static ExrChannel CreateChannel(in ExrAttributeChannelListEntry channelEntry)
    {
        return new ExrChannel()
        {
            Name = ExrConvert.ToString(in channelEntry.Name),
            PixelType = channelEntry.PixelType,
            PerceptualTreatment = channelEntry.PerceptualTreatment,
            Sampling = new ExrAttributeVector2i(channelEntry.SamplingX, channelEntry.SamplingY)
        };
    }

    private static ExrPreview CreatePreview(in ExrAttributePreview preview)
    {
        return new ExrPreview()
        {
            Width = preview.Width,
            Height = preview.Height,
            Data = ExrConvert.ToArray(preview.Data, (int)preview.AllocSize)
        };
    }

    /// <summary>
    /// The returned array can contain nulls, and callers decide whether to skip them.
    /// </summary>
    private ExrAttribute?[] ReadAttributes(int partIndex, ExrAttributeListAccessMode accessMode)
    {
        int attributeCount = GetAttributeCount(partIndex);
        var attributes = new ExrAttribute?[attributeCount];
        for (int attributeIndex = 0; attributeIndex < attributeCount; attributeIndex++)
        {
            attributes[attributeIndex] = ReadAttribute(partIndex, accessMode, attributeIndex);
        }
        return attributes;
    }

    private int GetAttributeCount(int partIndex)
    {
        int result;
        ExrErrorHandler.HandleError(ExrInterop.GetAttributeCount(_context, partIndex, &result));
        return result;
    }

    private int GetChunkCount(int partIndex)
    {
        int result;
        ExrErrorHandler.HandleError(ExrInterop.GetChunkCount(_context, partIndex, &result));
        return result;
    }

    private int GetScanLinesPerChunk(int partIndex)
    {
        int value;
        ExrErrorHandler.HandleError(ExrInterop.GetScanLinesPerChunk(_context, partIndex, &value));
        return value;
    }

    /// <summary>
    /// The checked cast throws OverflowException when the native size exceeds int.MaxValue, because
    /// the buffer is sized with an int.
    /// </summary>
    private int GetChunkUnpackedSize(int partIndex)
    {
        ulong result;
        ExrErrorHandler.HandleError(ExrInterop.GetChunkUnpackedSize(_context, partIndex, &result));
        return checked((int)result);
    }

    /// <summary>
    /// Only scan-line storage is decoded. Any other storage throws NotSupportedException after the
    /// header, attributes and channels have already been read.
    /// </summary>
    private void DecodeData(int partIndex, ExrPart part)
    {
        if (part.Storage is ExrStorage.ScanLine)
        {
            DecodeScanLines(partIndex, part);
        }
        else
        {
            throw new NotSupportedException();
        }
    }

    private void DecodeScanLines(int partIndex, ExrPart part)
    {
        var chunkInfo = new ExrChunkInfo();
        var decodePipeline = new ExrDecodePipeline();

        int chunkCount = GetChunkCount(partIndex);
        int scanLinesPerChunk = GetScanLinesPerChunk(partIndex);

        int unpackedSize = GetChunkUnpackedSize(partIndex);

        using (var unpackedBuffer = new NativeBuffer(unpackedSize))
        {
            int scanLine = 0;

            // The pipeline is initialized from the chunk at the top of the data window. Region
            // sizes therefore come from that chunk's channel heights, and later chunks are checked
            // against them.
            ReadScanLineChunkInfo(partIndex, part.DataWindow.Min.Y + scanLine, &chunkInfo);
            DecodingInitialize(partIndex, &chunkInfo, &decodePipeline);
            DecodingChooseDefaultRoutines(partIndex, &decodePipeline);

            short channelCount = decodePipeline.ChannelCount;
            var channels = new ExrChannel[channelCount];
            var channelSizes = new int[channelCount];

            // Channel regions are laid out back to back in the native buffer, in pipeline channel
            // order.
            var channelDataPtr = (byte*)unpackedBuffer;
            int channelDataOffset = 0;
            for (int channelIndex = 0; channelIndex < channelCount; channelIndex++)
            {
                ExrCodingChannelInfo* channelInfo = &decodePipeline.Channels[channelIndex];

                string channelName = ExrConvert.ToString((*channelInfo).ChannelName);
                sbyte bytesPerElement = (*channelInfo).BytesPerElement;
                int lineStride = checked((*channelInfo).Width * bytesPerElement);
                // The channel's byte size within one chunk: height times the line stride.
                int channelSize = checked((*channelInfo).Height * lineStride);
                // Rejects negative sizes and any region that would run past the end of the
                // unpacked buffer.
                if (lineStride < 0 || channelSize < 0 || channelSize > unpackedSize - channelDataOffset)
                {
                    throw new InvalidDataException();
                }

                // Sized for the part's lines: the data window's height times the line stride.
                var channelPixels = ExrPixels.Create(checked(lineStride * (part.DataWindow.Max.Y - part.DataWindow.Min.Y + 1)));
                // Replaces the channel's Pixels with a new buffer; the channel must already be in
                // part.Channels under this name.
                ExrChannel channel = part.Channels[channelName];
                channel.Pixels = channelPixels;
                channels[channelIndex] = channel;
                channelSizes[channelIndex] = channelSize;

                (*channelInfo).UserPixelStride = bytesPerElement;
                (*channelInfo).UserLineStride = lineStride;
                (*channelInfo).Data.DecodeToPtr = channelDataPtr;

                // The pixel stride of bytesPerElement and the line stride of width times that ask
                // the pipeline for tightly packed rows at DecodeToPtr. The pointer then moves past
                // this region for the next channel.
                channelDataPtr += channelSize;
                channelDataOffset += channelSize;
            }

            for (int chunkIndex = 0; chunkIndex < chunkCount; chunkIndex++)
            {
                // Chunk info is re-read for every chunk, the first one included, at the scan line
                // reached by the previous chunks.
                ReadScanLineChunkInfo(partIndex, part.DataWindow.Min.Y + scanLine, &chunkInfo);
                DecodingUpdate(partIndex, &chunkInfo, &decodePipeline);

                for (int channelIndex = 0; channelIndex < channelCount; channelIndex++)
                {
                    ExrCodingChannelInfo updatedInfo = decodePipeline.Channels[channelIndex];
                    // Computed in long so that height times stride cannot overflow before the
                    // comparison. Each channel's decoded output must fit its region before
                    // DecodingRun writes into it.
                    long decodedSize = (long)updatedInfo.Height * updatedInfo.UserLineStride;
                    if (decodedSize < 0 || decodedSize > channelSizes[channelIndex])
                    {
                        throw new InvalidDataException();
                    }
                }

                DecodingRun(partIndex, &decodePipeline);

                int channelPixelOffset = 0;
                for (int channelIndex = 0; channelIndex < channelCount; channelIndex++)
                {
                    byte[] channelPixels = channels[channelIndex].Pixels.Bytes;

                    ExrCodingChannelInfo channelInfo = decodePipeline.Channels[channelIndex];

                    // Only this chunk's lines are copied, so a shorter final chunk copies fewer;
                    // the bounds check keeps that copy inside both buffers.
                    int copySize = checked(channelInfo.Height * channelInfo.UserLineStride);
                    int sourceOffset = checked(scanLine * channelInfo.UserLineStride);
                    if (copySize < 0 || sourceOffset < 0 ||
                        copySize > unpackedSize - channelPixelOffset ||
                        copySize > channelPixels.Length - sourceOffset)
                    {
                        throw new InvalidDataException();
                    }

                    unpackedBuffer.Read(channelPixelOffset, channelPixels, sourceOffset, copySize);

                    // Advances by the fixed region size, not by copySize, to stay in step with the
                    // layout of the native buffer.
                    channelPixelOffset += channelSizes[channelIndex];
                }

                // Checked, so an overflowing scan-line counter throws instead of wrapping.
                scanLine = checked(scanLine + scanLinesPerChunk);
            }

            // The pipeline is destroyed before the using block disposes the buffer that its output
            // pointers refer to.
            DecodingDestroy(&decodePipeline);
        }
    }

    /// <summary>
    /// scanLine is an absolute Y coordinate; callers add the data window's Min.Y.
    /// </summary>
    private void ReadScanLineChunkInfo(int partIndex, int scanLine, ExrChunkInfo* chunkInfo)
    {
        ExrErrorHandler.HandleError(ExrInterop.ReadScanLineChunkInfo(_context, partIndex, scanLine, chunkInfo));
    }

    private void DecodingInitialize(int partIndex, ExrChunkInfo* chunkInfo, ExrDecodePipeline* decodePipeline)
    {
        ExrErrorHandler.HandleError(ExrInterop.DecodingInitialize(_context, partIndex, chunkInfo, decodePipeline));
    }

    private void DecodingChooseDefaultRoutines(int partIndex, ExrDecodePipeline* decodePipeline)
    {
        ExrErrorHandler.HandleError(ExrInterop.DecodingChooseDefaultRoutines(_context, partIndex, decodePipeline));
    }

    private void DecodingUpdate(int partIndex, ExrChunkInfo* chunkInfo, ExrDecodePipeline* decodePipeline)
    {
        ExrErrorHandler.HandleError(ExrInterop.DecodingUpdate(_context, partIndex, chunkInfo, decodePipeline));
    }

    private void DecodingRun(int partIndex, ExrDecodePipeline* decodePipeline)
    {
        ExrErrorHandler.HandleError(ExrInterop.DecodingRun(_context, partIndex, decodePipeline));
    }

    private void DecodingDestroy(ExrDecodePipeline* decodePipeline)
    {
        ExrErrorHandler.HandleError(ExrInterop.DecodingDestroy(_context, decodePipeline));
    }
}
