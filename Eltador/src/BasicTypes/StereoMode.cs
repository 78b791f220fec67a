/*
 * Three stereo modes; NONE is zero, so stereo is off by default.
 */
namespace Eltador.BasicTypes
{
    public enum StereoMode
    {
        NONE = 0,
        DUAL_RENDERING_HALF_WIDTH = 1,
        DUAL_RENDERING_FULL_WIDTH = 2
    }
}
