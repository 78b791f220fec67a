/*
 * Three sketch palettes; BLACK_AND_WHITE is zero, so it is the default.
 */
namespace Eltador.BasicTypes
{
    public enum SketchPalettes
    {
        BLACK_AND_WHITE = 0,
        GRAYSCALE = 1,
        COLOR = 2
    }
}
