/*
 * Nine anchor positions; numeric values skip grid order, with CENTER_CENTER as zero.
 */
namespace Eltador.BasicTypes
{
    public enum AnchorPoint
    {
        TOP_LEFT = 5,
        TOP_CENTER = 1,
        TOP_RIGHT = 6,
        CENTER_LEFT = 3,
        CENTER_CENTER = 0,
        CENTER_RIGHT = 4,
        BOTTOM_LEFT = 7,
        BOTTOM_CENTER = 2,
        BOTTOM_RIGHT = 8
    }
}
