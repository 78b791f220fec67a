namespace Eltador.WebServices.Errors;

public enum ApiErrorKind
{
    /// <summary>
    /// The service could not be reached.
    /// </summary>
    Network,

    /// <summary>
    /// The service did not answer in time.
    /// </summary>
    Timeout,

    /// <summary>
    /// The service refused the caller's credentials (401/403).
    /// </summary>
    Unauthorized,

    /// <summary>
    /// The service does not know what was asked for (404).
    /// </summary>
    NotFound,

    /// <summary>
    /// The service failed (5xx).
    /// </summary>
    ServerError,

    /// <summary>
    /// Any other answer the client cannot use.
    /// </summary>
    UnexpectedResponse
}
