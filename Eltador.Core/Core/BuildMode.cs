namespace Eltador.Core;

public static class BuildMode
{
    /// <summary>
    /// True when the program was built without optimizations (Debug configuration).
    /// </summary>
    public static bool IsDebug { get; } = System.Reflection.Assembly.GetEntryAssembly()
        ?.GetCustomAttributes(typeof(System.Diagnostics.DebuggableAttribute), false)
        .OfType<System.Diagnostics.DebuggableAttribute>().Any(a => a.IsJITOptimizerDisabled) ?? false;
}
