namespace Eltador.SceneModel;

/// <summary>
/// A scene item that brings lights into the scene; the lights are generated once per <see cref="LightsKey"/>.
/// </summary>
public interface ILightsProvider
{
    object LightsKey { get; }

    mat4 WorldTransform { get; }

    Task<IEnumerable<Light>> GenerateLightsAsync(object lightsKey, CancellationToken cancellationToken);
}
