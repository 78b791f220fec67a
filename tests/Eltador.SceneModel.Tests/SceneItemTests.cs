/*
 * Tests the scene item hierarchy. World transforms are composed from the local transforms down the
 * parent chain, and setting World solves the local Transform back. Cycles are refused, items can
 * move under a new parent while keeping their world transform, and a scene's item collection
 * accepts adds from many threads at once.
 */
using GlmSharp;
using Xunit;

namespace Eltador.SceneModel.Tests;

public class SceneItemTests
{
    [Fact]
    public void TransformsComposeThroughTheParentChain()
    {
        using var scene = TestScene.Create();
        var parent = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = mat4.Translate(new vec3(1, 0, 0)) };
        var child = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = mat4.Translate(new vec3(0, 2, 0)) };
        parent.Children.Add(child);
        scene.Items.Add(parent);

        // The translations compose: (1,0,0) followed by (0,2,0) gives (1,2,0).
        Assert.Equal(mat4.Translate(new vec3(1, 2, 0)), child.WorldTransform);
        // Setting World solves for the local transform: (5,5,0) minus the parent's (1,0,0) leaves
        // (4,5,0).
        child.World = mat4.Translate(new vec3(5, 5, 0));
        Assert.Equal(mat4.Translate(new vec3(4, 5, 0)), child.Transform);
        Assert.Equal([parent, child], Scene.GetDescendants(scene));
        // Making an ancestor its own descendant's child would form a cycle, so the add throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => child.Children.Add(parent));
    }

    [Fact]
    public void TopLevelItemsAreTransferredUnderAnItemKeepingTheirWorldTransform()
    {
        using var scene = TestScene.Create();
        var parent = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = mat4.Translate(new vec3(1, 0, 0)) };
        var moved = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = mat4.Translate(new vec3(0, 3, 0)) };
        var inPlace = new ModelItem(scene, "box", () => TestScene.Box(1)) { Transform = mat4.Translate(new vec3(1, 0, 0)) };
        scene.Items.Add(parent);
        scene.Items.Add(moved);
        scene.Items.Add(inPlace);

        // With preserveTransforms, Transfer takes each item off the top level and rewrites its
        // local transform so its world transform stays the same. inPlace sits exactly at the
        // parent's offset, so its local transform becomes identity.
        parent.Children.Transfer(moved, preserveTransforms: true);
        parent.Children.Transfer(inPlace, preserveTransforms: true);

        Assert.Equal([parent], scene.Items);
        Assert.Equal([moved, inPlace], parent.Children);
        Assert.Equal(mat4.Translate(new vec3(0, 3, 0)), moved.WorldTransform);
        Assert.Equal(mat4.Translate(new vec3(1, 0, 0)), inPlace.WorldTransform);
        Assert.Equal(mat4.Identity, inPlace.Transform);
    }

    [Fact]
    public void CollectionTakesItemsFromManyThreads()
    {
        using var scene = TestScene.Create();
        // All 64 adds made from parallel threads must land, each keeping its own distinct name.
        Parallel.For(0, 64, i => scene.Items.Add(new SoundItem(scene, $"{i}.wav")));
        Assert.Equal(64, scene.Items.Count);
        Assert.Equal(64, scene.Items.Select(i => i.Name).Distinct().Count());
    }
}
