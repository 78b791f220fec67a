namespace Eltador.OpenExr;

internal static unsafe class ExrErrorHandler
{
    /// <summary>
    /// Throws an <see cref="ExrException"/> with the library's message for any code but Success.
    /// </summary>
    public static void HandleError(ExrErrorCode errorCode)
    {
        if (errorCode != ExrErrorCode.Success)
        {
            throw new ExrException(errorCode, ExrConvert.ToString(ExrInterop.GetDefaultErrorMessage(errorCode)));
        }
    }
}
