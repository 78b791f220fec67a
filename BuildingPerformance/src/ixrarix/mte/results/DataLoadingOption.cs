/*
 * Defines codes for result loading, daylight units, run outcomes, results file naming and variable
 * categories; each enum is numbered from 0, so its first member is its default.
 */
namespace ixrarix.mte.results
{
  #region Enums
   public enum DataLoadingOption
    {
        LoadAsNeededDontStore = 0,
        LoadAsNeededAndStore,
        LoadAllUpFront
    };

    public enum DaylightUnits
    {
        DaylightFactor,
        Lux,
    };

    public enum ResultSuccessValue
    {
        Success,
        SimulationFailed,
        ProcessResultsFailed,
    };

    public enum ResultsFileOption
    {
        DontRename,
        RenameWithSimulationIdDeleteWhenDone,
        RenameWithSimulationIdAndKeep,
    };

    /// <summary>
    /// Differs from scenarios VariableCategory, where 0 is None and the other categories have
    /// different numbers.
    /// </summary>
    public enum VariableCategory
    {
        Unknown,
        Global,
        Space,
    };
  #endregion
}
