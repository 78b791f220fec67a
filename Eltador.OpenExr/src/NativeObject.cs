using System;

namespace Eltador.OpenExr
{
    /// <summary>
    /// Base of the classes that own native memory or a native context; Dispose, or the finalizer
    /// when Dispose was not called, releases it.
    /// </summary>
    internal abstract class NativeObject
        : IDisposable
    {
        #region Constructor(s)

        ~NativeObject()
        {
            Dispose( false );
        }

        #endregion

        #region Method(s)

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected abstract void Dispose( bool disposing );

        #endregion
    }
}
