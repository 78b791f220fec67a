// Stands in for the host renderer's headless API: whether the renderer runs without a window.
namespace Eltador.RendererApi;

public interface IEltadorHeadlessApi
{
    EltadorResult IsHeadlessModeEnabled(out bool isEnabled);
}

public sealed class EltadorHeadlessApi : IEltadorHeadlessApi
{
    public bool IsEnabled { get; set; }

    public EltadorResult IsHeadlessModeEnabled(out bool isEnabled)
    {
        isEnabled = IsEnabled;
        return EltadorResult.Success;
    }
}
