/*
 * Four quality levels, ascending from DRAFT at zero to ULTRA at three.
 */
namespace Eltador.BasicTypes
{
    public enum RenderQuality
    {
        DRAFT = 0,
        MEDIUM = 1,
        HIGH = 2,
        ULTRA = 3
    }
}
