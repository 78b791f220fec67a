/*
 * Copies a managed primitive array into a newly allocated unmanaged block and exposes that block
 * to native calls as an IntPtr or as typed pointers. Length keeps the element count and Size the
 * byte count, and the two differ by the element width. Dispose frees the block once. Every
 * constructor allocates exactly Size bytes and copies all elements, so the block always mirrors
 * the array as it was at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr
{
    internal class NativeArray
        : NativeObject
    {
        #region Field(s)

        /// <summary>
        /// _handle comes from AllocHGlobal and is zeroed by Dispose. _length counts elements and
        /// _size counts bytes, e.g. a float[3] gives 3 and 12.
        /// </summary>
        private IntPtr _handle;
        private int _length;
        private int _size;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// For bytes the element size is 1, so Size equals Length.
        /// </summary>
        public NativeArray( byte[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<byte>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( char[] values )
        {
            _length = values.Length;
            // Marshal.SizeOf<char> is 1 under default ANSI marshaling, while Marshal.Copy copies
            // 2-byte UTF-16 chars. The size is therefore taken from sizeof(char).
            _size = _length * sizeof( char );
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( short[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<short>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( int[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<int>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( long[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<long>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( float[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<float>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        public NativeArray( double[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<double>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        /// <summary>
        /// Element size follows the process: 8 bytes per IntPtr in a 64-bit process, 4 in a 32-bit
        /// one.
        /// </summary>
        public NativeArray( IntPtr[] values )
        {
            _length = values.Length;
            _size = _length * Marshal.SizeOf<IntPtr>();
            _handle = Marshal.AllocHGlobal( _size );
            Marshal.Copy( values, 0, _handle, _length );
        }

        #endregion
        #region Getter(s)/Setter(s)

        public IntPtr Handle => _handle;
        public int Length => _length;
        public int Size => _size;
        #endregion

        #region Operator(s)

        /// <summary>
        /// Each conversion returns the same address with no type check, so an array built from
        /// float[] converts to int* just as readily as to float*.
        /// </summary>
        public static implicit operator IntPtr( NativeArray nativeArray )
            => nativeArray._handle;

        public static unsafe implicit operator byte*( NativeArray nativeArray )
            => ( byte* )nativeArray._handle;

        public static unsafe implicit operator sbyte*( NativeArray nativeArray )
            => ( sbyte* )nativeArray._handle;

        public static unsafe implicit operator char*( NativeArray nativeArray )
            => ( char* )nativeArray._handle;

        public static unsafe implicit operator short*( NativeArray nativeArray )
            => ( short* )nativeArray._handle;

        public static unsafe implicit operator int*( NativeArray nativeArray )
            => ( int* )nativeArray._handle;

        public static unsafe implicit operator long*( NativeArray nativeArray )
            => ( long* )nativeArray._handle;

        public static unsafe implicit operator float*( NativeArray nativeArray )
            => ( float* )nativeArray._handle;

        public static unsafe implicit operator double*( NativeArray nativeArray )
            => ( double* )nativeArray._handle;

        public static unsafe implicit operator IntPtr*( NativeArray nativeArray )
            => ( IntPtr* )nativeArray._handle;

        public static unsafe implicit operator void*( NativeArray nativeArray )
            => ( void* )nativeArray._handle;

        #endregion
        #region Method(s)

        /// <summary>
        /// Frees the block once and zeroes the handle, so a second call returns early. The using
        /// declarations in ExrWriter depend on disposal happening after the native call that reads
        /// the block.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( _handle == IntPtr.Zero )
            {
                return;
            }

            Marshal.FreeHGlobal( _handle );

            _handle = IntPtr.Zero;
            _size = 0;
        }

        #endregion
    }
}
