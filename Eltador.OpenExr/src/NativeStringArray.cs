/*
 * Builds a native array of string pointers: each managed string becomes its own NativeString, and
 * one HGlobal block holds their addresses in the same order. The NativeString objects are kept so
 * that their buffers stay alive as long as the pointer block and are freed together with it.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr
{
    /// <summary>
    /// An unmanaged array of pointers to NUL-terminated UTF-8 strings, freed on Dispose.
    /// </summary>
    internal class NativeStringArray
        : NativeObject
    {
        #region Field(s)

        /// <summary>
        /// Owns the buffers the slots point to; Length reports this count.
        /// </summary>
        private NativeString[] _strings;
        private IntPtr _handle;

        #endregion

        #region Constructor(s)

        public unsafe NativeStringArray( string[] values )
        {
            _strings = new NativeString[ values.Length ];
            // One pointer-sized slot per string, e.g. three strings in a 64-bit process take 24
            // bytes; there is no extra null slot at the end.
            _handle = Marshal.AllocHGlobal( values.Length * sizeof( sbyte* ) );

            for ( int index = 0; index < values.Length; index++ )
            {
                // Each slot receives the buffer's address through NativeString's implicit sbyte*
                // conversion.
                _strings[ index ] = new NativeString( values[ index ] );
                ( ( sbyte** )_handle )[ index ] = _strings[ index ];
            }
        }

        #endregion

        #region Getter(s)/Setter(s)

        public int Length => _strings.Length;

        #endregion

        #region Operator(s)

        /// <summary>
        /// Native code gets the slot block itself, which has no terminating entry, so the count
        /// must be passed alongside it from Length.
        /// </summary>
        public static unsafe implicit operator sbyte**( NativeStringArray nativeStringArray )
            => ( sbyte** )nativeStringArray._handle;

        #endregion

        #region Method(s)

        protected override void Dispose( bool disposing )
        {
            // A repeated Dispose stops here, so neither the strings nor the slot block are
            // released twice.
            if ( _handle == IntPtr.Zero )
            {
                return;
            }

            // The strings are native objects of their own; their finalizers free them when this
            // runs from the finalizer.
            if ( disposing )
            {
                foreach ( NativeString nativeString in _strings )
                {
                    nativeString.Dispose();
                }
            }

            // The slot block came from AllocHGlobal and goes back through the matching
            // FreeHGlobal.
            Marshal.FreeHGlobal( _handle );

            _handle = IntPtr.Zero;
        }

        #endregion
    }
}
