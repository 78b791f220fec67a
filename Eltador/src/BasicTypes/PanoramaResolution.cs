/*
 * Values are indexes, not pixel sizes: _4096 is stored as 1.
 */
namespace Eltador.BasicTypes
{
    public enum PanoramaResolution
    {
        _2048 = 0,
        _4096 = 1,
        _8192 = 2
    }
}
