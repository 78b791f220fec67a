namespace Eltador.FeatureFlags
{
    /// <summary>
    /// Redeclares IFeature.IsEnabled; one public property in a class implements both declarations.
    /// </summary>
    public interface IStartupTimeFeature : IFeature
    {
        /// <summary>
        /// Whether this feature is enabled.
        /// </summary>
        /// <remarks>
        /// The value of this flag will not change during runtime.
        /// </remarks>
        bool IsEnabled { get; }
    }
}
