/*
 * Checks that the container resolves Scene as one shared instance and that a full renderer update
 * applies the scene to the container's EltadorInstance. After the update the world has been
 * cleared once, a group keyed 10000 exists, the result holds no errors and the scene is no longer
 * marked stale.
 */
using Autofac;
using Eltador.App;
using Eltador.RendererApi;
using GlmSharp;
using Xunit;

namespace Eltador.SceneModel.Tests;

public class ProgramSceneTests
{
    [Fact]
    public async Task TheProgramsSceneMirrorsIntoTheProgramsRenderer()
    {
        using var container = Program.BuildContainer();
        var scene = container.Resolve<Scene>();
        Assert.Same(scene, container.Resolve<Scene>());

        scene.SectionPlanes = [new vec4(0, 0, 1, 0)];
        // The start sets up Avalonia on this thread; the update is awaited off its synchronization context.
        var result = await scene.RendererFullUpdateAsync().ConfigureAwait(false);

        var renderer = container.Resolve<EltadorInstance>();
        Assert.Equal(1, renderer.World.Clears);
        Assert.True(renderer.EntityGroup.Groups.ContainsKey(10000));
        Assert.Empty(result.Errors);
        Assert.False(scene.IsRendererStale);
    }
}
