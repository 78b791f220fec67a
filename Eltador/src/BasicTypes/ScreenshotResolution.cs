/*
 * Six screenshot sizes stored as uint, with WINDOW as zero default.
 */
namespace Eltador.BasicTypes
{
    public enum ScreenshotResolution : uint
    {
        WINDOW = 0,
        _1024 = 1,
        HD = 2,
        FULL_HD = 3,
        ULTRA_HD = 4,
        CUSTOM = 5
    }
}
