using Eltador.RendererApi;
using GlmSharp;
using Xunit;

namespace Eltador.SceneModel.Tests;

public class SceneUpdateTests
{
    /// <summary>
    /// Builds a pure translation with y and z defaulting to zero, so At(5) is five units along x.
    /// </summary>
    private static mat4 At(float x, float y = 0, float z = 0) => mat4.Translate(new vec3(x, y, z));

    [Fact]
    public async Task FullUpdateMirrorsModelsInstancesLightsAndSounds()
    {
        using var scene = TestScene.Create();
        var box = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = At(1, 2, 3) };
        box.SetInteractive(true);
        var marker = new PlaceholderItem(scene, "marker");
        var lamp = new LightItem(scene, "lamp");
        var rain = new SoundItem(scene, "rain.wav");
        scene.Items.AddRange([box, marker, lamp, rain]);

        // With one item of each kind, the result is expected to flag all four renderer categories
        // and to report no errors.
        var result = await scene.RendererFullUpdateAsync();

        var renderer = scene.Renderer;
        Assert.Equal(1, renderer.World.Clears);
        var (boxId, boxTransform) = Assert.Single(renderer.World.ModelInstances);
        Assert.Equal(At(1, 2, 3), boxTransform);
        Assert.Single(renderer.Placeholder.Instances);
        Assert.Single(renderer.World.Lights);
        Assert.Equal("rain.wav", Assert.Single(renderer.World.Sounds).Value.file);
        // Group 10000 is expected to hold just the interactive box's geometry; group 10001 is only
        // expected to exist.
        Assert.Equal([(SceneEntityType.Geometry, boxId)], renderer.EntityGroup.Groups[10000]);
        Assert.True(renderer.EntityGroup.Groups.ContainsKey(10001));
        Assert.Equal(RendererUpdateCategories.RenderModelInstances | RendererUpdateCategories.PlaceholderModelInstances
            | RendererUpdateCategories.Lights | RendererUpdateCategories.Sounds, result.RendererChanges);
        Assert.Subset(result.ChangedObjects.ToHashSet(), new HashSet<object> { box, marker, lamp, rain });
        Assert.Empty(result.Errors);
        Assert.False(scene.IsRendererStale);
        // Once the update has run, the scene is no longer stale and maps the renderer's instance
        // id back to the item it came from.
        Assert.Same(box, scene.GetItemFromModelInstanceId(boxId));
        Assert.True(scene.ArePlaceholdersPresent());
    }

    [Fact]
    public async Task DeltaUpdateSendsChangedAndRemovedItems()
    {
        using var scene = TestScene.Create();
        var box = new ModelItem(scene, "box", () => TestScene.Box(1));
        box.SetInteractive(true);
        var rain = new SoundItem(scene, "rain.wav");
        scene.Items.AddRange([box, rain]);
        await scene.RendererFullUpdateAsync();
        var renderer = scene.Renderer;
        var modelId = renderer.World.ModelInstances.Keys.Single().ModelId;

        box.Transform = At(5);
        rain.SetVolume(20);
        // Changing a transform or a volume marks the scene stale until the next update.
        Assert.True(scene.IsRendererStale);
        var result = await scene.RendererDeltaUpdateAsync();

        // A moved interactive instance is added to its entity group again, which is no error.
        Assert.Empty(result.Errors);
        // The box is still a single member of group 10000 after being re-added, and Clears stays 1
        // because a delta update does not clear the world.
        Assert.Single(renderer.EntityGroup.Groups[10000]);
        Assert.Equal(1, renderer.World.Clears);
        Assert.Equal(At(5), renderer.World.ModelInstances.Values.Single());
        Assert.Equal(20u, renderer.World.Sounds.Values.Single().maxVol);
        Assert.Contains(box, result.ChangedObjects);
        Assert.Contains(rain, result.ChangedObjects);

        scene.Items.Remove(box);
        await scene.RendererDeltaUpdateAsync();
        Assert.Empty(renderer.World.ModelInstances);
        Assert.Equal([modelId], renderer.World.RemovedModels);
    }

    [Fact]
    public async Task ModelGenerationErrorsAreReportedAsNewOnlyOnce()
    {
        using var scene = TestScene.Create();
        var failure = new InvalidOperationException("broken model");
        // The model delegate throws on every call, so generation fails on each update that
        // regenerates the model.
        var item = new ModelItem(scene, "bad", () => throw failure);
        scene.Items.Add(item);

        var first = await scene.RendererFullUpdateAsync();
        // The failure is wrapped in a ModelGenerationException that keeps the thrown exception and
        // the items it affects.
        var error = Assert.IsType<Scene.ModelGenerationException>(Assert.Single(first.NewErrors));
        Assert.Same(failure, error.InnerException);
        Assert.Same(item, Assert.Single(error.AffectedItems));

        item.Transform = At(1);
        // The later update still lists the error in Errors but not in NewErrors, and no instance
        // is sent for the broken item.
        var second = await scene.RendererDeltaUpdateAsync();
        Assert.Single(second.Errors);
        Assert.Empty(second.NewErrors);
        Assert.Empty(scene.Renderer.World.ModelInstances);
    }

    [Fact]
    public async Task ForceModelRefreshReplacesOnlyAChangedModel()
    {
        using var scene = TestScene.Create();
        // The delegate captures size, so changing it changes the model produced by the next
        // refresh.
        var size = 1f;
        scene.Items.Add(new ModelItem(scene, "box", () => TestScene.Box(size)));
        await scene.RendererFullUpdateAsync();
        var world = scene.Renderer.World;
        var first = world.ModelInstances.Keys.Single();

        // A refresh that yields the same geometry is expected to keep the instance's model id.
        scene.ForceModelRefresh(["box"]);
        await scene.RendererDeltaUpdateAsync();
        Assert.Equal(first, world.ModelInstances.Keys.Single());

        size = 2;
        scene.ForceModelRefresh(["box"]);
        await scene.RendererDeltaUpdateAsync();
        var second = world.ModelInstances.Keys.Single();
        // After the size changes, the instance keeps its instance id but gets a new model id, and
        // the old model id is the only one removed.
        Assert.NotEqual(first.ModelId, second.ModelId);
        Assert.Equal(first.InstanceId, second.InstanceId);
        Assert.Equal([first.ModelId], world.RemovedModels);
    }

    [Fact]
    public async Task SuppressionHoldsUpdatesUntilItsScopeEnds()
    {
        using var scene = TestScene.Create();
        var box = new ModelItem(scene, "box", () => TestScene.Box(1));
        scene.Items.Add(box);
        await scene.RendererFullUpdateAsync();

        // A delta update requested while the suppression is held is started but does not finish;
        // the 200 ms delay gives it time to complete if it were not held.
        var suppression = await scene.BeginUpdateSuppressionAsync();
        box.Transform = At(3);
        var update = scene.RendererDeltaUpdateAsync();
        await Task.Delay(200);
        Assert.False(update.IsCompleted);
        Assert.Equal(mat4.Identity, scene.Renderer.World.ModelInstances.Values.Single());

        // Disposing the suppression lets the pending update run and send the At(3) transform.
        suppression.Dispose();
        await update;
        Assert.Equal(At(3), scene.Renderer.World.ModelInstances.Values.Single());
    }

    [Fact]
    public async Task SuppressionBegunDuringAnUpdateWithAnotherQueuedEnds()
    {
        // Disposed only at the end: a scene whose update queue is deadlocked cannot be disposed.
        var scene = TestScene.Create();
        using var started = new ManualResetEventSlim();
        using var release = new ManualResetEventSlim();
        // The delegate signals started and then blocks until release, holding the full update in
        // the middle of its run.
        var box = new ModelItem(scene, "box", () => { started.Set(); release.Wait(); return TestScene.Box(1); });
        scene.Items.Add(box);
        var running = scene.RendererFullUpdateAsync();
        Assert.True(started.Wait(5000));

        // The suppression is requested while the full update still runs, and the delta update is
        // queued behind that update.
        var beginning = scene.BeginUpdateSuppressionAsync();
        box.Transform = At(3);
        var queued = scene.RendererDeltaUpdateAsync();
        release.Set();
        await running;
        var suppression = await beginning;
        // The finished update hands on to the queued one, which waits while updates are suppressed.
        await Task.Delay(200);
        Assert.False(queued.IsCompleted);

        // Dispose runs on the thread pool with a 5 s limit, so a hang fails the assertion instead
        // of blocking the test.
        Assert.True(Task.Run(suppression.Dispose).Wait(5000), "the suppression ends");
        await queued.WaitAsync(TimeSpan.FromSeconds(5));
        Assert.Equal(At(3), scene.Renderer.World.ModelInstances.Values.Single());
        scene.Dispose();
    }

    [Fact]
    public async Task AnUpdateQueuedBehindADisposedScenesUpdateRuns()
    {
        // Both scenes share this one renderer, so the second scene's full update queues behind the
        // first one's.
        var renderer = new EltadorInstance(EltadorNativeApi.DefaultInterface);
        var first = new TestScene(renderer);
        using var second = new TestScene(renderer);
        using var started = new ManualResetEventSlim();
        using var release = new ManualResetEventSlim();
        first.Items.Add(new ModelItem(first, "held", () => { started.Set(); release.Wait(); return TestScene.Box(1); }));
        second.Items.Add(new ModelItem(second, "box", () => TestScene.Box(2)));
        var running = first.RendererFullUpdateAsync();
        Assert.True(started.Wait(5000));
        var queued = second.RendererFullUpdateAsync();

        // The first scene is disposed while its update runs; when that update ends, the other scene's goes on.
        var disposing = first.DisposeAsync();
        release.Set();
        await queued.WaitAsync(TimeSpan.FromSeconds(5));
        await disposing;
        // The shared world is expected to hold one instance at the end.
        Assert.Single(renderer.World.ModelInstances);
    }

    [Fact]
    public async Task QueriesAnswerForTheItemsInTheRenderer()
    {
        using var scene = TestScene.Create();
        var a = new ModelItem(scene, "box", () => TestScene.Box(1));
        // b sits 0.1 along x, so it overlaps a, while c at x = 10 lies apart from both.
        var b = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = At(0.1f) };
        var c = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = At(10) };
        scene.Items.AddRange([a, b, c]);
        await scene.RendererFullUpdateAsync();

        // Querying with a returns only b, leaving out a itself and the distant c.
        Assert.Equal([b], await scene.QueryIntersectionsAsync([a]));

        var bounds = await scene.GetBoundingBoxAsync([a, c]);
        Assert.Equal(new vec3(0, 0, 0), bounds.Min);
        Assert.Equal(new vec3(10, 0, 0), bounds.Max);

        // For a at x = 0 and c at x = 10, the top-down camera is expected above the midpoint x =
        // 5, with y at 0 and z greater than 5.
        var camera = (await scene.GetCameraFocusedOnItemsAsync([a, c], Scene.CameraFocusStyle.TopDownView))!.Value;
        Assert.Equal(5, camera.Position.x, 3);
        Assert.Equal(0, camera.Position.y, 3);
        Assert.True(camera.Position.z > 5);
    }
}
