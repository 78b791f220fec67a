/*
 * Five bitrate levels, ordered from EMAIL at zero to LOSSLESS at four.
 */
namespace Eltador.BasicTypes
{
    public enum BitrateMode
    {
        EMAIL = 0,
        WEB = 1,
        BLURAY = 2,
        MAXIMUM = 3,
        LOSSLESS = 4
    }
}
