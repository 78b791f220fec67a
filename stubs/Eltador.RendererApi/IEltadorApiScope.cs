// Stands in for the host renderer's API: a scope over one instance that hands out its APIs.
using System.Diagnostics.CodeAnalysis;

namespace Eltador.RendererApi;

public partial interface IEltadorApiScope : IDisposable
{
    bool TryGetSettingsApi([NotNullWhen(true)] out IEltadorSettingsApi? api);
    bool TryGetCameraApi(out IEltadorCameraApi api);
    bool TryGetSunAndLocationApi(out IEltadorSunAndLocationApi api);
    bool TryGetWorldApi(out IEltadorWorldApi api);
    bool TryGetHeadlessApi(out IEltadorHeadlessApi api);
    bool TryGetSectionPlanesApi(out IEltadorSectionPlanesApi api);
    IEltadorUtilitiesApi GetUtilitiesApi();
}

internal sealed partial class EltadorApiScope(EltadorInstance instance) : IEltadorApiScope
{
    public bool TryGetSettingsApi([NotNullWhen(true)] out IEltadorSettingsApi? api) => Get(instance.Settings, out api);
    public bool TryGetCameraApi(out IEltadorCameraApi api) => Get(instance.Camera, out api);
    public bool TryGetSunAndLocationApi(out IEltadorSunAndLocationApi api) => Get(instance.SunAndLocation, out api);
    public bool TryGetWorldApi(out IEltadorWorldApi api) => Get(instance.World, out api);
    public bool TryGetHeadlessApi(out IEltadorHeadlessApi api) => Get(instance.Headless, out api);
    public bool TryGetSectionPlanesApi(out IEltadorSectionPlanesApi api) => Get(instance.SectionPlanes, out api);
    public IEltadorUtilitiesApi GetUtilitiesApi() => instance.Utilities;

    private static bool Get<T>(T value, out T api)
    {
        api = value;
        return true;
    }

    public void Dispose()
    {
    }
}
