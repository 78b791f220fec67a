/*
 * Two theme options with implicit values; Light is zero, the default.
 */
namespace Eltador.Settings.Styling
{
    public enum ThemeOption
    {
        Light,
        Dark
    }
}
