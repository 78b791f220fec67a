using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using System.Collections.Immutable;
using Eltador.RendererApi;
using ApiUpdateFlags = System.UInt64;
using SceneModification = System.IDisposable;
using System.Runtime.CompilerServices;
using System.Reflection.Metadata.Ecma335;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Queries the renderer for the combined bounding box of the given items. Returns the default
    /// box when no query was recorded.
    /// </summary>
    public async Task<BoundingBox> GetBoundingBoxAsync(IEnumerable<VisualSceneItem> items, CancellationToken cancellationToken)
    {
        // Rejects items from another scene before any batch is recorded, so nothing is sent for a
        // foreign item.
        VerifyItemOwnership(items);
        Task<BoundingBoxResult>? queryTask = null;
        using var apiScope = _eltador.BeginApiScope();
        await RendererDeltaUpdateAsync(
            progress: null,
            cancellationToken: cancellationToken,
            queries: scope =>
            {
                foreach (var item in items)
                {
                    // Capacity is one more than the item count, which covers one visibility
                    // message per item.
                    _ = RecordBatch(BatchUpdate(1 + items.Count()), b =>
                    {
                        foreach (var item in items)
                        {
                            b.Add<ReturnBoolSetObject>(m =>
                            {
                                m.Property = PropKeys.Visible;
                                m.Set = true;
                                m.FlushIMEltadorAPIBatch = true;
                                m.ObjectKey = item.ObjectKey;
                            });
                        }
                    });
                }
                // The bounding-box query is recorded after the visibility batches, so the items
                // are visible when the renderer computes it.
                var bbox = RecordBatch(BatchUpdate(capacity: 1), b =>
                    b.Add<GetSceneObjectsBoundingBoxResult>(m =>
                    {
                        m.FlushIMEltadorAPIBatch = true;
                        m.ObjectKeys = items.Select(i => i.ObjectKey).ToArray();
                        // Must match the length of ObjectKeys, and both come from enumerating
                        // items, so the sequence has to give the same items each time it is
                        // enumerated.
                        m.ObjectCount = (uint)items.Count();
                    })
                );
                var shouldRender = RecordBatch(BatchUpdate(capacity: 1), b =>
                    b.Add<ShouldRenderThisFrameResult>(m =>
                    {
                        m.FlushIMEltadorAPIBatch = true;
                    })
                );

                // queryTask is only assigned inside this callback. If the callback never runs, it
                // stays null and the method returns the default box.
                queryTask = ReadFromAllExecutedBatches(scope, results =>
                {
                    // Verifies the bounding-box result before it is read. The render-frame result
                    // is verified too, and a failure in either throws.
                    Verify(bbox.GetResult(results));
                    var shouldRenderScene = shouldRender.GetResult(results);
                    Verify(shouldRenderScene);
                    return new BoundingBoxResult(shouldRenderScene.ShouldRender, bbox.GetResult(results).BoundingBox);
                });
            }).ConfigureAwait(false);

        if (queryTask is null)
            return default;

        var res = await queryTask.ConfigureAwait(false);
        Verify(res.Result);

        return res.BoundingBox;
    }

    /// <summary>
    /// Returns null without throwing only when the renderer reports NotApplicable for the focus
    /// request. Any other missing result counts as an internal error.
    /// </summary>
    public async Task<EltadorAPI.CameraParams?> GetOptimalViewBounds(IEnumerable<VisualSceneItem> items, CameraFocusStyle cameraFocusStyle, CancellationToken cancellationToken)
    {
        VerifyItemOwnership(items);
        EltadorAPI.CameraParams? cameraParams = null;
        bool noItemsVisible = false;
        await RendererDeltaUpdateAsync(
            progress: null,
            cancellationToken: cancellationToken,
            queries: scope =>
            {
                // Capacity covers one visibility message per item plus the focus and render-frame
                // messages. For 3 items that is 1 + 2*3 = 7, which leaves headroom.
                var (setStatus, shouldRender) = RecordBatch(BatchUpdate(capacity: 1 + 2 * items.Count()), b =>
                {
                    foreach (var item in items)
                    {
                        b.Add<ReturnBoolSetObject>(m =>
                        {
                            m.Property = PropKeys.Visible;
                            m.Set = true;
                            m.FlushIMEltadorAPIBatch = true;
                            m.ObjectKey = item.ObjectKey;
                        });
                    }
                    // Recorded after the visibility messages in the same batch, so the renderer
                    // frames items that are already visible.
                    var setStatus = b.Add<ReturnStatusSetCameraFocusSceneObjects>(m =>
                    {
                        m.Path = PropKeys.CameraFocusSceneObjects;
                        m.ObjectKeys = items.Select(i => i.ObjectKey).ToArray();
                        m.ObjectCount = (uint)items.Count();
                        // The current-angle style sends NoViewingAngle. Every other style sends
                        // FlatViewingAngle.
                        if (cameraFocusStyle == CameraFocusStyle.CurrentViewingAngle)
                            m.OptionalPhi = RenderingConstants.NoViewingAngle;
                        else
                            m.OptionalPhi = RenderingConstants.FlatViewingAngle;
                    });
                    var shouldRender = b.Add<ShouldRenderThisFrameResult>(m =>
                    {
                        m.FlushIMEltadorAPIBatch = true;
                    });

                    return (setStatus, shouldRender);
                });

                ReadFromLastExecutedBatch(scope, results =>
                {
                    var focus = setStatus.GetResult(results);

                    // NotApplicable is accepted and not verified, so an empty or fully hidden
                    // selection does not throw here.
                    if (focus.Result == EltadorResult.NotApplicable)
                        noItemsVisible = true;
                    else
                        Verify(focus);

                    cameraParams = focus.Params;
                    Verify(shouldRender.GetResult(results));
                });

            }).ConfigureAwait(false);

        // cameraParams can still be null when NotApplicable was reported, and that case returns
        // null.
        if (cameraParams is null && !noItemsVisible)
            throw new InvalidOperationException("Internal error: camera params not requested.");

        return cameraParams;
    }

    public enum CameraFocusStyle
    {
        CurrentViewingAngle,
        TopDownView,
    }

    public enum LogArea
    {
        Startup,
        WorldUpdate,
        EffectsUpdate,
        Interaction,
    }

    protected delegate void Logger(string message, IEnumerable<SceneItem>? items = null);
}
