/*
 * Part of the scene that coordinates renderer update suppression and applies screenspace light
 * icon colors. UpdateSuppressState holds a nesting depth, a wait handle and a pending update task
 * on the renderer proxy. UpdateSuppressionScope decrements that depth when disposed, and the last
 * scope to close clears the pending task and signals the handle under the update queue lock. It
 * also reads the placeholder instance count on a worker thread and groups lights by icon effect
 * and entity type to push color effects to the renderer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Eltador.RendererApi;
using GlmSharp;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Depth counts open suppression scopes; the handle starts signaled, so a wait on it returns at
    /// once while no suppression is active.
    /// </summary>
    private class UpdateSuppressState
    {
        public ManualResetEventSlim? WaitHandle = new ManualResetEventSlim(initialState: true);
        public Task? PendingUpdateTask;
        public uint Depth;
    }

    private class UpdateSuppressionScope : IDisposable
    {
        private Scene? _owner;

        public UpdateSuppressionScope(Scene owner)
        {
            _owner = owner;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // Swapping the owner to null makes Dispose run its body once, even if called twice or
            // concurrently, so Depth drops by one per scope.
            if (Interlocked.Exchange(ref _owner, null) is not {} owner)
                return;

            var proxy = owner.GetOrCreateEltadorProxy();

            // Only the scope that brings Depth to zero ends suppression: with two open scopes, the
            // first Dispose leaves Depth at 1 and returns, and the second reaches 0 and continues.
            if (Interlocked.Decrement(ref proxy.UpdateSuppressState.Depth) != 0)
                return;

            owner.GetLogger(LogArea.WorldUpdate)?.Invoke("Ending renderer update suppression", null);

            // Both changes are made under the UpdateQueue lock, so other holders of that lock see
            // them together.
            lock (proxy.UpdateQueue)
            {
                proxy.UpdateSuppressState.PendingUpdateTask = null;
                proxy.UpdateSuppressState.WaitHandle!.Set();
            }
        }
    }

    /// <summary>
    /// Retrieve the number of placeholder instances currently known to the renderer.
    /// </summary>
    public async Task<uint> GetPlaceholderInstanceCount()
    {
        // Stays 0 when the renderer offers no placeholder API.
        uint instanceCount = 0;

        // The renderer call runs on a pool thread, and ConfigureAwait(false) resumes without
        // capturing the caller's context.
        await Task.Run(() =>
        {
            using var apiScope = _eltador.BeginApiScope();
            if (apiScope.TryGetPlaceholderApi(out var placeholderApi))
            {
                Verify(placeholderApi.GetCurrentPlaceholders(out instanceCount, out _, out _));
            }
        }).ConfigureAwait(false);

        return instanceCount;
    }

    /// <summary>
    /// Applies the screenspace icon colors of the given <paramref name="lights"/> that have the given icon status.
    /// </summary>
    private List<SceneModelException> ApplyIconEffects(IEnumerable<SingleLightItem> lights, IconStatus status)
    {
        var errors = new List<SceneModelException>();
        // Only lights whose status contains the given flags are kept, grouped by the theme effect
        // for that status; for example Hovered|Selected groups by HoverSelected, and an unlisted
        // status yields a null key.
        foreach (var effectGroup in lights
            .Where(item => item.ScreenspaceIconStatus is IconStatus itemStatus && itemStatus.HasFlag(status))
            .GroupBy(item => status switch
            {
                IconStatus.Hovered | IconStatus.Selected => item.ScreenspaceIconTheme.HoverSelected,
                IconStatus.Hovered => item.ScreenspaceIconTheme.Hovered,
                IconStatus.Selected => item.ScreenspaceIconTheme.Selected,
                IconStatus.Disabled => item.ScreenspaceIconTheme.Disabled,
                _ => (IconEffect?)null,
            }))
        {
            // Splits each effect group by renderer entity type, so interactive and plain lights
            // are updated separately.
            var entityTypeGroups = effectGroup.GroupBy(ToSceneEntityType);

            // Icon, outline and fill colors present in the effect are each sent as their own
            // opaque (alpha 1) effect, and the errors from every call are collected and returned.
            if (effectGroup.Key is { Icon: vec3 icon })
            {
                errors.AddRange(UpdateItemEffectsInternal(
                    new IconColorEffect { Color = new vec4(icon, 1f), SetIconColor = true },
                    entityTypeGroups));
            }
            if (effectGroup.Key is { Outline: vec3 outline })
            {
                errors.AddRange(UpdateItemEffectsInternal(
                    new IconColorEffect { Color = new vec4(outline, 1f), SetOutlineColor = true },
                    entityTypeGroups));
            }
            if (effectGroup.Key is { Fill: vec3 fill })
            {
                errors.AddRange(UpdateItemEffectsInternal(
                    new IconColorEffect { Color = new vec4(fill, 1f), SetFillColor = true },
                    entityTypeGroups));
            }
        }

        return errors;
    }

    /// <summary>
    /// Interactive lights are registered with the renderer as their own entity type.
    /// </summary>
    private static SceneEntityType ToSceneEntityType(SingleLightItem light) =>
        light.IsInteractive ? SceneEntityType.LightInteractive : SceneEntityType.Light;
}
