/*
 * Three art modes; NONE is zero, so it is the default.
 */
namespace Eltador.BasicTypes
{
    public enum ArtMode
    {
        NONE = 0,
        SKETCH = 1,
        WATERCOLOR = 2,
    }
}
