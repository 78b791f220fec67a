using Eltador.RendererApi;
using GlmSharp;
using Xunit;

namespace Eltador.SceneModel.Tests;

public class SceneInteractionTests
{
    /// <summary>
    /// Builds a pure translation; y and z default to zero, so At(4) moves four units along x.
    /// Assertions compare these matrices by value, for example At(1, 2, 3) against the transform a
    /// placement callback delivered.
    /// </summary>
    private static mat4 At(float x, float y = 0, float z = 0) => mat4.Translate(new vec3(x, y, z));

    [Fact]
    public async Task EffectsAreHeldDuringABatchAndSentAfterIt()
    {
        using var scene = TestScene.Create();
        var box = new ModelItem(scene, "box", () => TestScene.Box(1));
        scene.Items.Add(box);
        await scene.RendererFullUpdateAsync();
        scene.IsInteractionEnabled = true;
        var interaction = scene.Renderer.Interaction;
        Assert.True(interaction.IsInSceneInteractionMode);

        var effect = new IconColorEffect();
        using (scene.BeginBatchUpdate())
        {
            box.SetEffect(effect);
            Assert.Empty(interaction.Highlights);
        }
        var id = scene.Renderer.World.ModelInstances.Keys.Single();
        // Highlights are keyed by entity type and instance id, and the very effect object set on
        // the item is expected there.
        Assert.Same(effect, interaction.Highlights[(SceneEntityType.Model, id)]);

        // Outside a batch, clearing the effect removes the highlight at once, with no renderer
        // update awaited in between.
        box.SetEffect(null);
        Assert.Empty(interaction.Highlights);
    }

    [Fact]
    public async Task DragSelectionStartsUpdatesAndCompletes()
    {
        using var scene = TestScene.Create();
        var box = new ModelItem(scene, "box", () => TestScene.Box(1));
        // The box is made interactive so that drag selections and clicks on its geometry can be
        // mapped back to it.
        box.SetInteractive(true);
        scene.Items.Add(box);
        await scene.RendererFullUpdateAsync();
        scene.WaitForCallbacks();
        scene.IsInteractionEnabled = true;
        scene.IsDragSelectionEnabled = true;
        var interaction = scene.Renderer.Interaction;
        Assert.True(interaction.IsInDragAreaSelectionMode);
        DragSelectionEventArgs? drag = null;
        scene.DragSelectionStarted += (_, e) => drag = e;
        var id = scene.Renderer.World.ModelInstances.Keys.Single();

        // A Started event with no entities still raises DragSelectionStarted, synchronously, since
        // drag is checked on the next line.
        interaction.RaiseDragSelection(ScreenAreaSelectionEvent.Started, new Dictionary<SceneEntityType, ModelEntityId[]>());
        Assert.NotNull(drag);
        var selections = new Recorder<IReadOnlyCollection<InteractiveSceneItem>>();
        drag.Subscribe(selections);
        // The id is sent under Geometry and resolved back to its item, so this single update
        // yields the selection [box].
        interaction.RaiseDragSelection(ScreenAreaSelectionEvent.Updated, new Dictionary<SceneEntityType, ModelEntityId[]> { [SceneEntityType.Geometry] = [id] });
        Assert.Equal([box], Assert.Single(selections.Values));
        // Completed finishes the observable and clears IsDragSelectionInProgress.
        interaction.RaiseDragSelection(ScreenAreaSelectionEvent.Completed, new Dictionary<SceneEntityType, ModelEntityId[]> { [SceneEntityType.Geometry] = [id] });
        Assert.True(selections.IsCompleted);
        Assert.False(scene.IsDragSelectionInProgress);

        // After the drag has ended, clicks still reach the item, which records each kind it
        // receives.
        interaction.RaiseMouse(SceneEntityType.Geometry, id, EntityInteractionEventKind.LeftClick);
        Assert.Equal([EntityInteractionEventKind.LeftClick], box.MouseEvents);
    }

    [Fact]
    public async Task LightIconsFollowTheLightsStatus()
    {
        using var scene = TestScene.Create();
        var lamp = new LightItem(scene, "lamp");
        // The status is set before the item is added, so the first full update already shows the
        // icon.
        lamp.SetStatus(IconStatus.Hovered);
        scene.Items.Add(lamp);
        await scene.RendererFullUpdateAsync();
        var lightId = scene.Renderer.World.Lights.Keys.Single();

        Assert.True(scene.Renderer.World.ShownLightIcons[lightId]);
        // Light highlights are keyed by LightInteractive and the light id with instance 0. The
        // Hovered theme's Icon value (1, 0, 0) arrives as the colour (1, 0, 0, 1) with
        // SetIconColor on.
        var effect = Assert.IsType<IconColorEffect>(scene.Renderer.Interaction.Highlights[(SceneEntityType.LightInteractive, new ModelEntityId(lightId, 0))]);
        Assert.True(effect.SetIconColor);
        Assert.Equal(new vec4(1, 0, 0, 1), effect.Color);

        // Clearing the status hides the icon with no further update awaited.
        lamp.SetStatus(null);
        Assert.Empty(scene.Renderer.World.ShownLightIcons);
    }

    [Fact]
    public async Task PlaceholderCreationAndDistributionReportThePlacements()
    {
        using var scene = TestScene.Create();
        scene.Items.Add(new PlaceholderItem(scene, "marker"));
        await scene.RendererFullUpdateAsync();
        scene.WaitForCallbacks();
        var renderer = scene.Renderer;
        // The marker's placeholder model id is the one the creation mode is expected to place.
        var markerId = renderer.Placeholder.Instances.Keys.Single().ModelId;

        var creation = await scene.BeginPlaceholderCreationAsync("marker");
        Assert.Equal(markerId, renderer.Interaction.SingleAssetPlacementModel);
        var placed = new Recorder<mat4>();
        creation.Subscribe(placed);
        renderer.Interaction.RaisePlaced(At(1, 2, 3));
        Assert.Equal([At(1, 2, 3)], placed.Values);
        // Complete leaves the mode: the placement model is cleared and the scene no longer reports
        // creation in progress.
        creation.Complete();
        Assert.Null(renderer.Interaction.SingleAssetPlacementModel);
        Assert.False(scene.IsPlaceholderCreationInProgress);

        var distribution = scene.BeginPlaceholderDistribution();
        Assert.True(renderer.Interaction.IsInMultiAssetPlacementMode);
        renderer.Interaction.RaiseAreaSelected(true);
        renderer.MultiAssetPlacement.Placements[markerId] = [new mat4x3(1, 0, 0, 0, 1, 0, 0, 0, 1, 4, 5, 6)];
        // The result is keyed by the model key "marker", not by the renderer's model id.
        var placements = await distribution.GeneratePlaceholderDistributionAsync(["marker"], MultiAssetPlacementDistributionType.Random, 1, false, 0, CancellationToken.None);
        Assert.Equal(At(4, 5, 6), Assert.Single(placements["marker"]));
        distribution.Complete();
        Assert.False(renderer.Interaction.IsInMultiAssetPlacementMode);
    }

    [Fact]
    public async Task PlaceholderEditModeAppliesTheUsersTransformation()
    {
        using var scene = TestScene.Create();
        var marker = new PlaceholderItem(scene, "marker");
        scene.Items.Add(marker);
        await scene.RendererFullUpdateAsync();
        scene.WaitForCallbacks();
        var placeholders = scene.Renderer.Placeholder;
        var id = placeholders.Instances.Keys.Single();

        scene.PlaceholderEditState = new PlaceholderEditState(PlaceholderEditKind.Translate, marker);
        await scene.RendererDeltaUpdateAsync();
        Assert.Equal((id.ModelId, id.InstanceId, PlaceholderEditKind.Translate), placeholders.EditMode);

        PlaceholderTransformationEventArgs? transformation = null;
        scene.PlaceholderTransformStarted += (_, e) => transformation = e;
        // Started raises PlaceholderTransformStarted before returning, which is why transformation
        // can be used on the next lines without a wait.
        placeholders.ChangeTransformationStatus(EltadorAPI.PlaceholderTransformationOperationChange.Started);
        var moves = new Recorder<mat4>();
        transformation!.Subscribe(moves);
        // This reports a transform while the edit is in progress; the item is expected to take it
        // only after Completed.
        placeholders.Transform(At(4));
        placeholders.ChangeTransformationStatus(EltadorAPI.PlaceholderTransformationOperationChange.Completed);

        // The renderer's last transform is applied to the item after the completion, off the callback thread.
        Assert.True(SpinWait.SpinUntil(() => marker.Transform == At(4), 5000));
        Assert.True(moves.IsCompleted);

        scene.PlaceholderEditState = null;
        await scene.RendererDeltaUpdateAsync();
        Assert.Null(placeholders.EditMode);

        // Hiding the placeholder being edited leaves edit mode, and updates go on until it is shown again.
        scene.PlaceholderEditState = new PlaceholderEditState(PlaceholderEditKind.Translate, marker);
        await scene.RendererDeltaUpdateAsync();
        marker.SetVisible(false);
        await scene.RendererDeltaUpdateAsync();
        Assert.Null(placeholders.EditMode);
        // The refresh and the shown item go out together in the next delta update, after which the
        // Translate edit mode is back.
        scene.ForceModelRefresh(["marker"]);
        marker.SetVisible(true);
        await scene.RendererDeltaUpdateAsync();
        Assert.Equal(PlaceholderEditKind.Translate, placeholders.EditMode?.Kind);
    }

    [Fact]
    public async Task GroupTranslationMovesTheGroupButNotItsChildren()
    {
        using var scene = TestScene.Create();
        var marker = new PlaceholderItem(scene, "marker");
        // The child shares the marker's model key and sits one unit along y.
        var child = new PlaceholderItem(scene, "marker") { Transform = At(0, 1) };
        marker.Children.Add(child);
        scene.Items.Add(marker);
        await scene.RendererFullUpdateAsync();
        scene.WaitForCallbacks();
        var renderer = scene.Renderer;

        scene.GroupTranslationState = new GroupTranslationState([marker]);
        await scene.RendererDeltaUpdateAsync();
        Assert.Equal(10001, renderer.Interaction.GroupTranslationGroup);
        Assert.Single(renderer.EntityGroup.Groups[10001]);

        GroupTranslationEventArgs? translation = null;
        scene.GroupTranslationStarted += (_, e) => translation = e;
        // Start carries a zero offset and raises GroupTranslationStarted with the group's items.
        renderer.Interaction.RaiseGroupTranslation(GroupDragState.Start, vec3.Zero);
        Assert.Same(marker, Assert.Single(translation!.Items));
        renderer.Interaction.RaiseGroupTranslation(GroupDragState.Update, new vec3(1, 0, 0));
        renderer.Interaction.RaiseGroupTranslation(GroupDragState.Update, new vec3(3, 0, 0));
        // With updates at x = 1 and x = 3 and a finish at 3, the marker is expected to end at
        // At(2).
        renderer.Interaction.RaiseGroupTranslation(GroupDragState.Finish, new vec3(3, 0, 0));

        Assert.False(translation.IsActive);
        Assert.Equal(At(2), marker.Transform);
        // The child keeps its world transform At(0, 1) even though its parent moved.
        Assert.Equal(At(0, 1), child.WorldTransform);

        // Clearing the state and running a delta update releases the group and empties group
        // 10001.
        scene.GroupTranslationState = null;
        await scene.RendererDeltaUpdateAsync();
        Assert.Null(renderer.Interaction.GroupTranslationGroup);
        Assert.Empty(renderer.EntityGroup.Groups[10001]);
    }
}
