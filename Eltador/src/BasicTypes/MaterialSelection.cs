/*
 * Two material selection choices; APPEARANCE is zero and therefore the default.
 */
namespace Eltador.BasicTypes
{
    public enum MaterialSelection
    {
        APPEARANCE = 0,
        GRAPHICS = 1
    }
}
