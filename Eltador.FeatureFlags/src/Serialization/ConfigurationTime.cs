namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// When a feature's state is fixed: at build, once at start-up, or live while the app runs.
    /// </summary>
    public enum ConfigurationTime
    {
        CompileTime,
        StartupTime,
        RunTime
    }
}
