/*
 * Three projection modes; PERSPECTIVE is zero and therefore the default value.
 */
namespace Eltador.BasicTypes
{
    public enum ProjectionModes
    {
        PERSPECTIVE = 0,
        TWO_POINT = 1,
        ORTHOGRAPHIC = 2
    }
}
