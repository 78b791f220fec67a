/*
 * Four outline widths from NONE at zero up to THICK at three.
 */
namespace Eltador.BasicTypes
{
    public enum ArtisticOutlines
    {
        NONE = 0,
        THIN = 1,
        NORMAL = 2,
        THICK = 3
    }
}
