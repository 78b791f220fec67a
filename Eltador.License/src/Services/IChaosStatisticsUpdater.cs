namespace Eltador.License.Services;

/// <summary>
/// Provides usage statistics collection.
/// </summary>
public interface IChaosStatisticsUpdater
{
    /// <summary>
    /// Collects usage statistics.
    /// </summary>
    void CheckStatistics();
}
