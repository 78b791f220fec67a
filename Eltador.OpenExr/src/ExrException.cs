using System;

namespace Eltador.OpenExr;

/// <summary>
/// The exception thrown when the OpenEXR library reports an error.
/// </summary>
public class ExrException : Exception
{
    public ExrException(ExrErrorCode errorCode, string message)
        : base(message)
    {
        ErrorCode = errorCode;
    }

    /// <summary>
    /// Gets the error code the library returned.
    /// </summary>
    public ExrErrorCode ErrorCode { get; }
}
