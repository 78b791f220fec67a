/*
 * Owns a resizable unmanaged byte block that the scan-line encoder fills chunk by chunk while
 * native code reads it through the pointer conversions. Read and Write copy between the block and
 * managed arrays, clamping each count to what fits on both sides.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr
{
    internal class NativeBuffer
        : NativeObject
    {
        #region Field(s)

        private IntPtr _handle;
        private int _length;

        #endregion

        #region Constructor(s)

        public NativeBuffer( int length )
        {
            // Memory from AllocHGlobal is not zeroed, so bytes that are never written hold
            // whatever was there before.
            _handle = Marshal.AllocHGlobal( length );
            _length = length;
        }

        #endregion

        #region Getter(s)/Setter(s)

        public int Length => _length;
        #endregion

        #region Method(s)

        public static implicit operator IntPtr( NativeBuffer nativeBuffer )
            => nativeBuffer._handle;

        public static unsafe implicit operator sbyte*( NativeBuffer nativeBuffer )
            => ( sbyte* )nativeBuffer._handle;

        public static unsafe implicit operator byte*( NativeBuffer nativeBuffer )
            => ( byte* )nativeBuffer._handle;

        public static unsafe implicit operator void*( NativeBuffer nativeBuffer )
            => ( void* )nativeBuffer._handle;

        /// <summary>
        /// Reallocates when a block exists, keeping its contents up to the smaller size; otherwise
        /// it allocates fresh, which also covers a buffer that was already disposed.
        /// </summary>
        public void Resize( int length )
        {
            if ( _handle != IntPtr.Zero )
            {
                _handle = Marshal.ReAllocHGlobal( _handle, ( IntPtr )length );
            }
            else
            {
                _handle = Marshal.AllocHGlobal( length );
            }

            _length = length;
        }

        /// <summary>
        /// Count is clamped to the room left after offset and after index, then floored at 0.
        /// Example: length 100, offset 90, count 20, index 0 into a 50-byte array copies 10 bytes
        /// and returns 10; an offset past the end copies nothing and returns 0.
        /// </summary>
        public int Read( int offset, byte[] buffer, int index, int count )
        {
            count = Math.Min( count, _length - offset );
            count = Math.Min( count, buffer.Length - index );
            count = Math.Max( count, 0 );

            if ( count > 0 )
            {
                Marshal.Copy( _handle + offset, buffer, index, count );
            }

            return count;
        }

        /// <summary>
        /// Mirrors Read's clamping. EncodeScanLines relies on it to shorten copies that run past
        /// the end of a channel's source array.
        /// </summary>
        public int Write( int offset, byte[] buffer, int index, int count )
        {
            count = Math.Min( count, _length - offset );
            count = Math.Min( count, buffer.Length - index );
            count = Math.Max( count, 0 );

            if ( count > 0 )
            {
                Marshal.Copy( buffer, index, _handle + offset, count );
            }

            return count;
        }

        /// <summary>
        /// Frees once and zeroes the handle and length, so a repeat call returns early and a later
        /// Resize allocates a new block.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( _handle == IntPtr.Zero )
            {
                return;
            }

            Marshal.FreeHGlobal( _handle );

            _handle = IntPtr.Zero;
            _length = 0;
        }

        #endregion
    }
}
