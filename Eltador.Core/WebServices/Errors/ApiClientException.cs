namespace Eltador.WebServices.Errors;

/// <summary>
/// Thrown by the web-service clients; carries the error they met.
/// </summary>
public class ApiClientException : Exception
{
    public ApiClientException(ApiError error)
        : base(error.Message)
    {
        Error = error;
    }

    public ApiError Error { get; }
}
