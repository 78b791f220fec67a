using System.ComponentModel.DataAnnotations;
using System.Net.Http;

namespace Chaos.CloudClient.Adapter.Dto;

/// <summary>
/// Numeric values identify each event, so reordering or renumbering members changes what an
/// existing stored or sent value means.
/// </summary>
public enum EventType
{
    ///<summary>
    /// Start event
    ///</summary>
    Start = 0,

    ///<summary>
    /// Stop event
    ///</summary>
    Stop = 1,

    ///<summary>
    /// Start over event
    ///</summary>
    StartOver = 2,

    ///<summary>
    /// Continue after warning-event
    ///</summary>
    ContinueAfterWarning = 3,

    ///<summary>
    /// Finished event
    ///</summary>
    Finished = 4,

    ///<summary>
    /// Exit event
    ///</summary>
    Exit = 5,
}
