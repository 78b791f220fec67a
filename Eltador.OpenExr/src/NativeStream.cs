using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr
{
    /// <summary>
    /// A growable unmanaged byte stream. Its state lives in an unmanaged ExrStreamContext, whose
    /// address is the user data handed to the native read and write callbacks.
    /// </summary>
    internal unsafe class NativeStream
        : NativeObject
    {
        #region Field(s)

        private ExrStreamContext* _context;

        #endregion

        #region Constructor(s)

        public NativeStream()
        {
            _context = ( ExrStreamContext* )NativeMemory.AllocZeroed( ( nuint )sizeof( ExrStreamContext ) );
        }

        /// <summary>
        /// Copies the rest of a managed stream into a new native stream.
        /// </summary>
        public NativeStream( Stream stream )
            : this()
        {
            using MemoryStream memory = new MemoryStream();
            stream.CopyTo( memory );

            fixed ( byte* pBuffer = memory.GetBuffer() )
            {
                Write( _context, 0, pBuffer, 0, ( int )memory.Length );
            }
        }

        #endregion

        #region Operator(s)

        public static implicit operator void*( NativeStream nativeStream )
            => nativeStream._context;

        #endregion

        #region Method(s)

        /// <summary>
        /// Copies up to count bytes from offset into buffer at index. Returns the bytes copied, or
        /// -1 for an offset outside the stream.
        /// </summary>
        public static long Read( void* userData, int offset, void* buffer, int index, int count )
        {
            ExrStreamContext* context = ( ExrStreamContext* )userData;
            if ( offset < 0 || offset > context->Length || count < 0 )
            {
                return -1;
            }

            count = Math.Min( count, context->Length - offset );
            Buffer.MemoryCopy( ( byte* )context->Buffer + offset, ( byte* )buffer + index, count, count );
            context->Position = offset + count;

            return count;
        }

        /// <summary>
        /// Copies count bytes from buffer at index to offset, growing the stream as needed. A gap
        /// left before offset is zero-filled. Returns the bytes copied, or -1 for a bad range.
        /// </summary>
        public static long Write( void* userData, int offset, void* buffer, int index, int count )
        {
            ExrStreamContext* context = ( ExrStreamContext* )userData;
            long end = ( long )offset + count;
            if ( offset < 0 || count < 0 || end > int.MaxValue )
            {
                return -1;
            }

            if ( end > context->Capacity )
            {
                int capacity = ( int )Math.Min( Math.Max( end, 2L * context->Capacity ), int.MaxValue );
                context->Buffer = NativeMemory.Realloc( context->Buffer, ( nuint )capacity );
                context->Capacity = capacity;
            }

            if ( offset > context->Length )
            {
                NativeMemory.Clear( ( byte* )context->Buffer + context->Length, ( nuint )( offset - context->Length ) );
            }

            Buffer.MemoryCopy( ( byte* )buffer + index, ( byte* )context->Buffer + offset, count, count );
            context->Length = Math.Max( context->Length, ( int )end );
            context->Position = ( int )end;

            return count;
        }

        public void Seek( int position )
        {
            _context->Position = position;
        }

        /// <summary>
        /// Writes the bytes from the current position to the end into a managed stream.
        /// </summary>
        public void CopyTo( Stream stream )
        {
            stream.Write( new ReadOnlySpan<byte>( ( byte* )_context->Buffer + _context->Position, _context->Length - _context->Position ) );
            _context->Position = _context->Length;
        }

        protected override void Dispose( bool disposing )
        {
            if ( _context == null )
            {
                return;
            }

            NativeMemory.Free( _context->Buffer );
            NativeMemory.Free( _context );

            _context = null;
        }

        #endregion
    }
}
