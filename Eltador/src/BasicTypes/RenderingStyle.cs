/*
 * Four rendering styles; NONE is zero, so it is the default.
 */
namespace Eltador.BasicTypes
{
    public enum RenderingStyle
    {
        NONE = 0,
        WHITE = 1,
        POLYSTYROL = 2,
        LIGHT_VIEW = 3
    }
}
