namespace Chaos.CloudClient.Adapter.Dto;

public enum SceneErrorSeverity
{
    /// <summary>
    /// Zero is the default for an unset field, so it marks a severity that was never given.
    /// </summary>
    Unspecified = 0,

    ///<summary>
    /// Scene can be rendered. Either start over or cancel
    ///</summary>
    Warning = 1,

    ///<summary>
    /// Scene cannot be rendered. Client has to cancel
    ///</summary>
    Error = 2,
}
