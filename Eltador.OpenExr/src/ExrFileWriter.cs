/*
 * Writes an OpenEXR image straight to a named file, using the default context initializer.
 */
namespace Eltador.OpenExr
{
    internal class ExrFileWriter
        : ExrWriter
    {
        #region Constructor(s)

        public ExrFileWriter( string fileName )
        {
            Initialize( fileName, ExrContextInitializer.Default, ExrDefaultWriteMode.WriteFileDirectly );
        }

        #endregion
    }
}
