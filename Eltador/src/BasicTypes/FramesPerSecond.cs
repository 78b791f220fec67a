/*
 * Values are indexes, not rates: _60 is stored as 2, not 60.
 */
namespace Eltador.BasicTypes
{
    public enum FramesPerSecond
    {
        _25 = 0,
        _30 = 1,
        _60 = 2,
        _120 = 3
    }
}
