/*
 * Copies a managed string into one block from the COM task allocator as NUL-terminated UTF-8, and
 * native calls receive that block through the implicit sbyte* conversion. The block stays owned by
 * this object until Dispose releases it and zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr
{
    /// <summary>
    /// A NUL-terminated UTF-8 copy of a managed string in unmanaged memory, freed on Dispose.
    /// </summary>
    internal class NativeString
        : NativeObject
    {
        #region Field(s)

        private IntPtr _handle;

        #endregion

        #region Constructor(s)

        public NativeString( string value )
        {
            // A null value gives IntPtr.Zero, so the conversion then yields a null pointer and
            // Dispose has nothing to free.
            _handle = Marshal.StringToCoTaskMemUTF8( value );
        }

        #endregion

        #region Operator(s)

        /// <summary>
        /// The pointer is only valid until Dispose; afterwards this conversion returns null because
        /// the handle has been zeroed.
        /// </summary>
        public static unsafe implicit operator sbyte*( NativeString nativeString )
            => ( sbyte* )nativeString._handle;

        #endregion

        #region Method(s)

        protected override void Dispose( bool disposing )
        {
            // A second Dispose returns here, so the block is never freed twice.
            if ( _handle == IntPtr.Zero )
            {
                return;
            }

            // The block came from StringToCoTaskMemUTF8, so it must be released with the matching
            // FreeCoTaskMem and not FreeHGlobal.
            Marshal.FreeCoTaskMem( _handle );

            _handle = IntPtr.Zero;
        }

        #endregion
    }
}
