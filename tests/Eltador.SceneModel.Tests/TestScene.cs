using Eltador.RendererApi;
using Eltador.SceneModel;
using GlmSharp;
using Xunit;

namespace Eltador.SceneModel.Tests;

/// <summary>
/// A host scene on a windowed renderer stand-in, with items the way a host's own scene items are made.
/// </summary>
internal sealed class TestScene : Scene
{
    public TestScene(EltadorInstance renderer) : base(renderer, Task.CompletedTask)
    {
        Renderer = renderer;
    }

    public static TestScene Create() => new(new EltadorInstance(EltadorNativeApi.DefaultInterface));

    public EltadorInstance Renderer { get; }

    public SceneItemCollection Items => Children;

    /// <summary>
    /// One triangle from the origin to size along x and along y, in a single submesh with one named
    /// material.
    /// </summary>
    public static RenderModel Box(float size) => new()
    {
        Meshes = [new RenderMesh { Submeshes = [new RenderSubmesh { Vertices = [new vec3(0, 0, 0), new vec3(size, 0, 0), new vec3(0, size, 0)], Indices = [0, 1, 2], Material = new Material { Name = "m" } }], Transform = mat4.Identity }],
    };

    public static PlaceholderModel Marker() => new()
    {
        Meshes = [new PlaceholderMesh { Transform = mat4.Identity, Vertices = [new vec3(0, 0, 0)], Indices = [0] }],
    };

    /// <summary>
    /// Waits until the renderer stand-in holds the scene's interaction callbacks, which the scene registers once the
    /// renderer has loaded.
    /// </summary>
    public void WaitForCallbacks() =>
        Assert.True(SpinWait.SpinUntil(() => Renderer.Interaction.HasCallbacks, 5000));
}

/// <summary>
/// The key serves as both the name and the model key, so items made with the same key share a model
/// key. The Model delegate runs on every generation, which lets a test make generation throw or
/// block.
/// </summary>
internal class ModelItem(Scene scene, object key, Func<Model> model) : RenderModelInstancesSceneItem(scene)
{
    private IVisualEffect? _effect;
    private bool _isInteractive;

    public override string Name => $"{key}";
    public Func<Model> Model { get; set; } = model;
    protected override object ModelKey => key;
    /// <summary>
    /// Task.FromResult calls Model synchronously, so an exception or wait in the delegate happens
    /// inside GenerateModelAsync itself.
    /// </summary>
    protected override Task<Model> GenerateModelAsync(object? modelKey, CancellationToken cancellationToken = default) => Task.FromResult(Model());

    public mat4 Transform
    {
        get => LocalTransform;
        set => LocalTransform = value;
    }

    public mat4 World
    {
        get => WorldTransform;
        set => WorldTransform = value;
    }

    public override IVisualEffect? Effect => _effect;
    public void SetEffect(IVisualEffect? effect) { _effect = effect; OnPropertyChanged(nameof(Effect)); }

    public override bool IsInteractive => _isInteractive;
    public void SetInteractive(bool value) { _isInteractive = value; OnPropertyChanged(nameof(IsInteractive)); }

    public SceneItemCollection Children => GetOrCreateChildCollection();

    public List<EntityInteractionEventKind> MouseEvents { get; } = [];
    /// <summary>
    /// Records each mouse event kind in arrival order, for tests to compare against the events they
    /// raised.
    /// </summary>
    protected override void OnRendererMouseInteraction(EntityInteractionEventKind change, EltadorAPI.EntityMouseInteractionParams interactionParams) => MouseEvents.Add(change);
}

internal sealed class PlaceholderItem(Scene scene, object key) : PlaceholderInstancesSceneItem(scene)
{
    private bool _isVisible = true;

    public override bool IsVisible => _isVisible;
    public void SetVisible(bool value) { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); }

    public override string Name => $"{key}";
    protected override object ModelKey => key;
    protected override Task<Model> GenerateModelAsync(object? modelKey, CancellationToken cancellationToken = default) => Task.FromResult<Model>(TestScene.Marker());

    public mat4 Transform
    {
        get => LocalTransform;
        set => LocalTransform = value;
    }

    public SceneItemCollection Children => GetOrCreateChildCollection();
}

internal sealed class LightItem(Scene scene, object key) : SingleLightItem(scene)
{
    private IconStatus? _status;

    public override string Name => $"{key}";
    public override object LightsKey => key;
    /// <summary>
    /// Every generation returns a point light of radius 0.25 for any key.
    /// </summary>
    protected override Task<Light> GenerateLightAsync(object lightsKey, CancellationToken cancellationToken) => Task.FromResult<Light>(new Light.Point { Radius = 0.25f });

    public override IconStatus? ScreenspaceIconStatus => _status;
    /// <summary>
    /// A new theme is built on each read; the Hovered icon colour (1, 0, 0) is the one checked in
    /// the light icon test.
    /// </summary>
    public override IconTheme ScreenspaceIconTheme => new() { Hovered = new IconEffect { Icon = new vec3(1, 0, 0) }, Selected = new IconEffect { Fill = new vec3(0, 1, 0) } };
    public void SetStatus(IconStatus? status) { _status = status; OnPropertyChanged(nameof(ScreenspaceIconStatus)); }
}

internal sealed class SoundItem : SoundSceneItem
{
    /// <summary>
    /// Starts at volume 80 with zero volume reached at distance 10.
    /// </summary>
    public SoundItem(Scene scene, string file) : base(scene)
    {
        SoundFile = file;
        Volume = 80;
        DistanceAtZeroVolume = 10;
    }

    public override string Name => SoundFile;
    public void SetVolume(double volume) => Volume = volume;
}

/// <summary>
/// OnError rethrows the received exception, so an error pushed to a recorder surfaces in whatever
/// called OnError.
/// </summary>
internal sealed class Recorder<T> : IObserver<T>
{
    public List<T> Values { get; } = [];
    public bool IsCompleted { get; private set; }

    public void OnNext(T value) => Values.Add(value);
    public void OnCompleted() => IsCompleted = true;
    public void OnError(Exception error) => throw error;
}
