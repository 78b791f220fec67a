/*
 * Writes an in-memory image to a file through a native writing context. Initialize opens the
 * context for a file name, and Dispose finishes it; every native call in between goes through the
 * shared _context pointer, so Initialize must come first and Dispose last. Write works in two
 * phases. First it declares every part (required attributes, compression level, extra attributes,
 * channels) and writes the header once. Then it encodes each part's scan-line pixels chunk by
 * chunk through one reusable encode pipeline, staged in a single unmanaged buffer. Each native
 * result code goes to ExrErrorHandler.HandleError, and managed strings and arrays are copied into
 * native buffers that live only until the call that reads them has returned.
 */
using System;

namespace Eltador.OpenExr
{
    /// <summary>
    /// Overrides NativeObject's Dispose(bool) to finish the native context, where the sibling
    /// native wrappers free memory instead.
    /// </summary>
    internal class ExrWriter
        : NativeObject
    {
        #region Field(s)

        /// <summary>
        /// Native writer handle. It is null until StartWrite stores a value here through the
        /// pointer taken in Initialize. Every later call passes it, and Dispose uses the null check
        /// to decide whether there is anything to finish.
        /// </summary>
        private unsafe ExrContext* _context;

        #endregion

        #region Methods(s)

        /// <summary>
        /// The header step must come first. EncodeData addresses parts by the indices WriteHeader
        /// created and queries the context for each part's chunk layout.
        /// </summary>
        public void Write( ExrImage image )
        {
            WriteHeader( image );

            EncodeData( image );
        }

        /// <summary>
        /// Being protected, this is meant to be called by a derived type to open the file. fixed
        /// pins the _context field so StartWrite can write the new handle straight into it.
        /// contextData is the by-value parameter copy whose address is passed. The native file name
        /// is released when the using scope ends, after StartWrite has returned.
        /// </summary>
        protected unsafe void Initialize( string fileName, ExrContextInitializer contextData, ExrDefaultWriteMode writeMode )
        {
            fixed ( ExrContext** pContext = &_context )
            {
                using NativeString nfile = new NativeString( fileName );
                ExrErrorHandler.HandleError(
                    ExrInterop.StartWrite( pContext, nfile, writeMode, &contextData ) );
            }
        }

        /// <summary>
        /// Returns at once when no context was ever opened. Otherwise it finishes the context
        /// through a pointer to the field, so the native side can update the stored handle. The
        /// disposing flag is not consulted.
        /// </summary>
        protected override unsafe void Dispose( bool disposing )
        {
            if ( _context == null )
            {
                return;
            }

            fixed ( ExrContext** pContext = &_context )
            {
                ExrErrorHandler.HandleError(
                    ExrInterop.Finish( pContext ) );
            }
        }

        /// <summary>
        /// Parts are added in list order, each receiving its index from AddPart. The header is
        /// written once for the whole file, only after all parts have been fully declared.
        /// </summary>
        private unsafe void WriteHeader( ExrImage image )
        {
            foreach ( ExrPart part in image.Parts )
            {
                WritePart( part );
            }

            ExrErrorHandler.HandleError( ExrInterop.WriteHeader( _context ) );
        }

        /// <summary>
        /// Order within a part: add it, set its required attributes, set a compression level, then
        /// add extra attributes and channels. Only Zip/Zips (integer level) and Dwaa/Dwab (floating
        /// level) get a level; any other scheme sets none here.
        /// </summary>
        private void WritePart( ExrPart part )
        {
            int partIndex = AddPart( part );

            InitializeRequiredAttributes( partIndex, part );

            switch ( part.Compression )
            {
                case ExrCompression.Zip:
                case ExrCompression.Zips:
                {
                    // The int cast drops any fractional part, so a level of 4.5 would be sent as
                    // 4.
                    SetZipCompressionLevel( partIndex, ( int )part.CompressionLevel );
                    break;
                }

                case ExrCompression.Dwaa:
                case ExrCompression.Dwab:
                {
                    SetDwaCompressionLevel( partIndex, part.CompressionLevel );
                    break;
                }
            }

            foreach ( ExrAttribute attribute in part.Attributes )
            {
                WriteAttribute( partIndex, attribute );
            }

            foreach ( ExrChannel channel in part.Channels )
            {
                WriteChannel( partIndex, channel );
            }
        }

        /// <summary>
        /// The native side writes the new part's index into the local partIndex; the marshaled name
        /// stays allocated until this method returns.
        /// </summary>
        private unsafe int AddPart( ExrPart part )
        {
            using NativeString nname = new NativeString( part.Name );

            int partIndex;
            ExrErrorHandler.HandleError(
                ExrInterop.AddPart( _context, nname, part.Storage, &partIndex ) );

            return partIndex;
        }

        /// <summary>
        /// The properties are copied into locals because the by-pointer arguments (both windows and
        /// the screen window center) need an addressable variable. The aspect ratio, width, line
        /// order and compression go by value.
        /// </summary>
        private unsafe void InitializeRequiredAttributes( int partIndex, ExrPart part )
        {
            var displayWindow = part.DisplayWindow;
            var dataWindow = part.DataWindow;
            var pixelAspectRatio = part.PixelAspectRatio;
            var screenWindowCenter = part.ScreenWindowCenter;
            var screenWindowWidth = part.ScreenWindowWidth;
            var lineOrder = part.LineOrder;
            var compressionScheme = part.Compression;

            ExrErrorHandler.HandleError(
                ExrInterop.InitializeRequiredAttributes( _context, partIndex, &displayWindow, &dataWindow, pixelAspectRatio, &screenWindowCenter, screenWindowWidth, lineOrder, compressionScheme ) );
        }

        private unsafe void SetZipCompressionLevel( int partIndex, int compressionLevel )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.SetZipCompressionLevel( _context, partIndex, compressionLevel ) );
        }

        private unsafe void SetDwaCompressionLevel( int partIndex, float compressionLevel )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.SetDwaCompressionLevel( _context, partIndex, compressionLevel ) );
        }

        /// <summary>
        /// Dispatches on the attribute's runtime value type to the matching typed overload. An
        /// attribute whose value type matches none of these cases falls through the switch and is
        /// not written at all.
        /// </summary>
        private void WriteAttribute( int partIndex, ExrAttribute attribute )
        {
            switch ( attribute )
            {
                case ExrAttribute<ExrAttributeBox2i> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeBox2f> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeChromaticities> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrCompression> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrEnvMap> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<double> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<float> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<float[]> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<int> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeKeyCode> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrLineOrder> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeMatrix3x3f> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeMatrix3x3d> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeMatrix4x4f> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeMatrix4x4d> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrPreview> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeRational> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<string> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<string[]> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeTileDescriptor> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeTimeCode> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector2i> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector2f> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector2d> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector3i> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector3f> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }

                case ExrAttribute<ExrAttributeVector3d> coreAttribute:
                {
                    WriteAttribute( partIndex, coreAttribute );
                    break;
                }
            }
        }

        /// <summary>
        /// Every typed overload below follows the same pattern. It marshals the name, copies Value
        /// into a local so struct values can be passed by address, and lets the using declarations
        /// release native memory when the method exits, after the call.
        /// </summary>
        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeBox2i> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeBox2i( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeBox2f> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeBox2f( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeChromaticities> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeChromaticities( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrCompression> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            // Enum and scalar values (compression, env map, double, float, int, line order) are
            // passed by value, so for those the local needs no address.
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeCompression( _context, partIndex, nname, nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrEnvMap> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeEnvMap( _context, partIndex, nname, nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<double> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeDouble( _context, partIndex, nname, nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<float> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeFloat( _context, partIndex, nname, nvalue ) );
        }

        /// <summary>
        /// The float array is copied to unmanaged memory and passed with Length, its element count,
        /// not its byte size.
        /// </summary>
        private unsafe void WriteAttribute( int partIndex, ExrAttribute<float[]> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            using NativeArray narray = new NativeArray( attribute.Value );
            int nlength = narray.Length;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeFloatVector( _context, partIndex, nname, nlength, narray ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<int> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeInt( _context, partIndex, nname, nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeKeyCode> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeKeyCode( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrLineOrder> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeLineOrder( _context, partIndex, nname, nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeMatrix3x3f> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeMatrix3x3f( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeMatrix3x3d> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeMatrix3x3d( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeMatrix4x4f> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeMatrix4x4f( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeMatrix4x4d> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeMatrix4x4d( _context, partIndex, nname, &nvalue ) );
        }

        /// <summary>
        /// The preview pixels are copied to native memory, and the struct points Data at that copy
        /// with AllocSize set to its byte count from NativeArray.Size. The copy is freed when the
        /// method returns, after SetAttributePreview has completed.
        /// </summary>
        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrPreview> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            using NativeArray ndata = new NativeArray( attribute.Value.Data );

            ExrAttributePreview navalue = new ExrAttributePreview
            {
                Width = attribute.Value.Width,
                Height = attribute.Value.Height,
                AllocSize = ( nuint )ndata.Size,
                Data = ndata,
            };

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributePreview( _context, partIndex, nname, &navalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeRational> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeRational( _context, partIndex, nname, &nvalue ) );
        }

        /// <summary>
        /// The string value is marshaled the same way as the name, through a second NativeString
        /// disposed with it.
        /// </summary>
        private unsafe void WriteAttribute( int partIndex, ExrAttribute<string> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            using NativeString nstring = new NativeString( attribute.Value );

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeString( _context, partIndex, nname, nstring ) );
        }

        /// <summary>
        /// NativeStringArray's Length is passed as the element count next to the array itself.
        /// </summary>
        private unsafe void WriteAttribute( int partIndex, ExrAttribute<string[]> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            using NativeStringArray nstrings = new NativeStringArray( attribute.Value );
            int nlength = nstrings.Length;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeStringVector( _context, partIndex, nname, nlength, nstrings ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeTileDescriptor> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeTileDescriptor( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeTimeCode> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeTimeCode( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector2i> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector2i( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector2f> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector2f( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector2d> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector2d( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector3i> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector3i( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector3f> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector3f( _context, partIndex, nname, &nvalue ) );
        }

        private unsafe void WriteAttribute( int partIndex, ExrAttribute<ExrAttributeVector3d> attribute )
        {
            using NativeString nname = new NativeString( attribute.Name );
            var nvalue = attribute.Value;

            ExrErrorHandler.HandleError(
                ExrInterop.SetAttributeVector3d( _context, partIndex, nname, &nvalue ) );
        }

        /// <summary>
        /// Adds one channel to an already added part; horizontal and vertical sampling go as two
        /// separate ints taken from Sampling.
        /// </summary>
        private unsafe void WriteChannel( int partIndex, ExrChannel channel )
        {
            using NativeString nname = new NativeString( channel.Name );

            ExrPixelType pixelType = channel.PixelType;
            ExrPerceptualTreatment treatment = channel.PerceptualTreatment;
            int xSampling = channel.Sampling.X;
            int ySampling = channel.Sampling.Y;

            ExrErrorHandler.HandleError(
                ExrInterop.AddChannel( _context, partIndex, nname, pixelType, treatment, xSampling, ySampling ) );
        }

        /// <summary>
        /// Number of chunks the context reports for the part, which bounds the chunk loop in
        /// EncodeScanLines.
        /// </summary>
        private unsafe int GetChunkCount( int partIndex )
        {
            int chunkCount;
            ExrErrorHandler.HandleError(
                ExrInterop.GetChunkCount( _context, partIndex, &chunkCount ) );

            return chunkCount;
        }

        /// <summary>
        /// Lines per scan-line chunk for this part, also used as the step between chunk start rows.
        /// </summary>
        private unsafe int GetScanLinesPerChunk( int partIndex )
        {
            int scanLineCount;
            ExrErrorHandler.HandleError(
                ExrInterop.GetScanLinesPerChunk( _context, partIndex, &scanLineCount ) );

            return scanLineCount;
        }

        /// <summary>
        /// Unpacked size of one chunk in bytes, narrowed from the native 64-bit value to int; it
        /// sizes the staging buffer that holds every channel's slice.
        /// </summary>
        private unsafe int GetChunkUnpackedSize( int partIndex )
        {
            ulong unpackedSize;
            ExrErrorHandler.HandleError(
                ExrInterop.GetChunkUnpackedSize( _context, partIndex, &unpackedSize ) );

            return ( int )unpackedSize;
        }

        /// <summary>
        /// Uses each part's position in image.Parts as its part index. That matches the indices
        /// AddPart returned because WriteHeader added the parts in this same order.
        /// </summary>
        private void EncodeData( ExrImage image )
        {
            int partCount = image.Parts.Count;

            for ( int partIndex = 0; partIndex < partCount; partIndex++ )
            {
                ExrPart part = image.Parts[ partIndex ];

                EncodeData( partIndex, part );
            }
        }

        /// <summary>
        /// Only scan-line storage is encoded; any other storage throws NotSupportedException, at a
        /// point where the header has already been written.
        /// </summary>
        private void EncodeData( int partIndex, ExrPart part )
        {
            switch ( part.Storage )
            {
                case ExrStorage.ScanLine:
                {
                    EncodeScanLines( partIndex, part );
                    break;
                }

                default:
                {
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Encodes one part chunk by chunk with a single pipeline. The first chunk's info
        /// initializes the pipeline, which lists the channels in its own order. Each channel then
        /// gets a slice of the staging buffer, with slices laid end to end. Example: a 16-line
        /// chunk of a channel 100 pixels wide at 2 bytes per element gives scanLength 200 and
        /// chunkLength 3200, so the next channel's slice starts 3200 bytes in.
        /// </summary>
        private unsafe void EncodeScanLines( int partIndex, ExrPart part )
        {
            ExrChunkInfo chunkInfo = default;
            ExrEncodePipeline encodePipeline = default;

            int chunkCount = GetChunkCount( partIndex );
            int chunkLineCount = GetScanLinesPerChunk( partIndex );
            int chunkUnpackedSize = GetChunkUnpackedSize( partIndex );

            using NativeBuffer nbuffer = new NativeBuffer( chunkUnpackedSize );

            int dataY = 0;

            WriteScanLineChunkInfo( partIndex, part.DataWindow.Min.Y + dataY, &chunkInfo );

            EncodingInitialize( partIndex, &chunkInfo, &encodePipeline );

            // exrChannels follows the pipeline's channel order, looked up by name, so the copy
            // loop below fills slices in the same order they were laid out here.
            short channelCount = encodePipeline.ChannelCount;
            ExrChannel[] exrChannels = new ExrChannel[ channelCount ];

            byte* pBuffer = nbuffer;

            for ( int channelIndex = 0;
                  channelIndex < channelCount;
                  channelIndex++ )
            {
                ExrCodingChannelInfo* pChannel = &encodePipeline.Channels[ channelIndex ];
 
                string channelName = ExrConvert.ToString( pChannel->ChannelName );
                sbyte pixelStride = pChannel->BytesPerElement;
                int scanLength = pChannel->Width * pixelStride;
                int chunkLength = pChannel->Height * scanLength;

                ExrChannel exrChannel = part.Channels[ channelName ];
                exrChannels[ channelIndex ] = exrChannel;

                // These strides describe the tightly packed layout the copy loop produces:
                // elements back to back within a row, rows back to back within a slice.
                pChannel->UserPixelStride = pixelStride;
                pChannel->UserLineStride = scanLength;

                // Each channel's encode source is fixed once here. The chunk loop refills the same
                // slices for every chunk instead of moving these pointers.
                pChannel->Data.EncodeFromPtr = pBuffer;

                pBuffer += chunkLength;
            }

            // Routines are chosen once, after every channel's pointer and strides are in place.
            EncodingChooseDefaultRoutines( partIndex, &encodePipeline );

            for ( int chunkIndex = 0;
                  chunkIndex < chunkCount;
                  chunkIndex++ )
            {
                // bufferOffset restarts at zero for every chunk and walks the slices in the same
                // order used at setup, so each channel's bytes land where its EncodeFromPtr
                // points.
                int bufferOffset = 0;

                for ( int channelIndex = 0; channelIndex < channelCount; channelIndex++ )
                {
                    var data = exrChannels[ channelIndex ].Pixels.Bytes;

                    ExrCodingChannelInfo chunkChannel = encodePipeline.Channels[ channelIndex ];

                    // This uses the first chunk's line count, which spaced the slices at setup: the
                    // full per-chunk count, or the part's height where the part is one shorter
                    // chunk. Where the last chunk has fewer lines, Write clamps the copy to what
                    // remains in the source array, so trailing rows keep stale bytes from the
                    // previous chunk.
                    int scanLength = Math.Min( chunkLineCount, part.DataWindow.Max.Y - part.DataWindow.Min.Y + 1 ) * chunkChannel.UserLineStride;
                    // The source offset treats the channel's Pixels.Bytes as rows packed with the
                    // same line stride, starting at the data window's first row.
                    int dataOffset = dataY * chunkChannel.UserLineStride;

                    nbuffer.Write( bufferOffset, data, dataOffset, scanLength );

                    bufferOffset += scanLength;
                }

                // The chunk info is refreshed for this chunk's start line and handed to the
                // pipeline by EncodingUpdate before EncodingRun encodes and writes the chunk. On
                // the first pass it repeats the setup call for the same line.
                WriteScanLineChunkInfo( partIndex, part.DataWindow.Min.Y + dataY, &chunkInfo );

                EncodingUpdate( partIndex, &chunkInfo, &encodePipeline );

                EncodingRun( partIndex, &encodePipeline );

                // Steps by the full per-chunk line count, e.g. 16 lines per chunk over 3 chunks
                // gives start rows 0, 16 and 32.
                dataY += chunkLineCount;
            }

            // The pipeline is destroyed once per part, after its last chunk.
            EncodingDestroy( &encodePipeline );
        }

        /// <summary>
        /// This and the encoding wrappers below pass the shared context and send each native result
        /// to ExrErrorHandler.HandleError; their pointer arguments are the stack locals of
        /// EncodeScanLines.
        /// </summary>
        private unsafe void WriteScanLineChunkInfo( int partIndex, int scanLine, ExrChunkInfo* chunkInfo )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.WriteScanLineChunkInfo( _context, partIndex, scanLine, chunkInfo ) );
        }

        private unsafe void EncodingInitialize( int partIndex, ExrChunkInfo* chunkInfo, ExrEncodePipeline* encodePipeline )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.EncodingInitialize( _context, partIndex, chunkInfo, encodePipeline ) );
        }

        private unsafe void EncodingChooseDefaultRoutines( int partIndex, ExrEncodePipeline* encodePipeline )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.EncodingChooseDefaultRoutines( _context, partIndex, encodePipeline ) );
        }

        private unsafe void EncodingUpdate( int partIndex, ExrChunkInfo* chunkInfo, ExrEncodePipeline* encodePipeline )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.EncodingUpdate( _context, partIndex, chunkInfo, encodePipeline ) );
        }
 
        private unsafe void EncodingRun( int partIndex, ExrEncodePipeline* encodePipeline )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.EncodingRun( _context, partIndex, encodePipeline ) );
        }

        private unsafe void EncodingDestroy( ExrEncodePipeline* encodePipeline )
        {
            ExrErrorHandler.HandleError(
                ExrInterop.EncodingDestroy( _context, encodePipeline ) );
        }

        #endregion
    }
}
