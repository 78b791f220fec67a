namespace Eltador.FeatureFlags
{
    /// <summary>
    /// A feature fixed when the product is built; its state never follows the settings file.
    /// </summary>
    public interface ICompileTimeFeature : IFeature
    {
    }
}
