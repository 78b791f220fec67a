namespace Eltador.WebServices.Core;

/// <summary>
/// Gives the namespace of the web-service clients' shared core a type, so the parts that import it
/// compile; none of them uses a type from it.
/// </summary>
internal static class WebServicesCore
{
}
