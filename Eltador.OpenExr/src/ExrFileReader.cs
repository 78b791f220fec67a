/*
 * Reads an OpenEXR file by name, using the default context initializer.
 */
namespace Eltador.OpenExr;

internal class ExrFileReader : ExrReader
{
    public ExrFileReader(string fileName)
    {
        Initialize(fileName, ExrContextInitializer.Default);
    }
}
