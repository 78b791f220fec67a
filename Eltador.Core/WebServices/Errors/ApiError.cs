namespace Eltador.WebServices.Errors;

/// <summary>
/// What went wrong in a call to a web service, in a form callers can show or branch on.
/// </summary>
public class ApiError
{
    public ApiErrorKind Kind { get; init; }

    public string Message { get; init; } = "";
}
