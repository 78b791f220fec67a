/*
 * Sends camera updates to a renderer instance through its camera API, either directly or batched.
 * While an aggregation context is open, SetAsync merges each update into it and returns Aggregated
 * without contacting the renderer. The context's UpdateCameraAsync clears it and replays the
 * merged parameters through SetAsync. Before sending, orthographic requests are turned back into
 * perspective when CanSetOrthographic is false; otherwise their transition flags are chosen by
 * whether an ortho window was supplied. Interpolating updates are awaited and mapped to a
 * SetCameraResult.
 */
using Eltador.RendererApi;
using GlmSharp;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.Settings
{
    /// <summary>
    /// Base implementation of <see cref="IRendererCameraSetterBase"/>.
    /// </summary>
    public class RendererCameraSetterBase : IRendererCameraSetterBase
    {
        /// <summary>
        /// Set only by OpenCameraAggregationContext and cleared when the context's
        /// UpdateCameraAsync runs. While it is set, every SetInternalAsync call is diverted into
        /// it.
        /// </summary>
        private CameraAggregationContext? _aggregationContext;

        /// <inheritdoc />
        public Task<SetCameraResult> SetAsync(IEltadorInstance eltador, CameraParams camera, CameraTransitionFlags transitionFlags = CameraTransitionFlags.None)
        {
            // Passes true for awaitTransition, so a request with an interpolation flag waits for
            // the renderer to report how the transition ended.
            return SetInternalAsync(eltador, camera, transitionFlags, true);
        }

        private async Task<SetCameraResult> SetInternalAsync(
            IEltadorInstance eltador,
            CameraParams camera,
            CameraTransitionFlags transitionFlags = CameraTransitionFlags.None,
            bool awaitTransition = false)
        {
            // Checked before the projection handling, so aggregated updates are merged as given.
            // The orthographic rules then run once, on the merged parameters, when the context
            // closes.
            if (_aggregationContext != null)
            {
                _aggregationContext.AggregateCameraChanges(camera, transitionFlags);
                return SetCameraResult.Aggregated;
            }

            // A switch means ActiveFields include ProjectionType and its value is Orthographic;
            // updates without that flag skip this block.
            if (IsSwitchingToOrthographic(camera))
            {
                // When a subclass disallows orthographic, the request becomes a perspective one
                // with a zeroed window instead of being dropped.
                if (!CanSetOrthographic)
                {
                    // Reset orthographic settings.
                    camera.ProjectionType = ProjectionType.Perspective;
                    camera.OrthoWindow = new vec4();
                }
                else if (!IsCurrentlyRenderingOrthographic(eltador))
                {
                    // For now, user-specific orthographic scale (i.e. zoom level) will never be shared.
                    // NoOrthoWindow tells the renderer to leave the current window unchanged when
                    // the caller did not provide one.
                    transitionFlags = camera.ActiveFields.HasFlag(CameraFlags.OrthoWindow)
                        ? CameraTransitionFlags.None
                        : CameraTransitionFlags.NoOrthoWindow;

                    // The flags chosen above replace the caller's transition flags rather than
                    // being combined with them. This happens only when the renderer is not already
                    // orthographic.
                    camera.ProjectionType = ProjectionType.Orthographic;
                }
            }

            // Stays Complete when the camera API is unavailable or the update goes through
            // SetCamera, so Complete alone does not show that the renderer applied anything.
            var result = SetCameraResult.Complete;
            using IEltadorApiScope eltadorApiScope = eltador.BeginApiScope();
            if (eltadorApiScope.TryGetCameraApi(out IEltadorCameraApi cameraApi))
            {
                // Either interpolation flag selects the awaited path, but only when
                // awaitTransition is set; otherwise the same flags go to SetCamera without
                // waiting.
                if ((transitionFlags.HasFlag(CameraTransitionFlags.InterpolatePosition) ||
                    transitionFlags.HasFlag(CameraTransitionFlags.InterpolateOrientation)) &&
                    awaitTransition)
                {
                    // Interpolation was requested.
                    CameraTransitionResult transitionResult = await cameraApi.SetCameraWithTransitionResult(camera, transitionFlags);
                    result = GetResult(transitionResult);
                }
                else
                {
                    cameraApi.SetCamera(ref camera, transitionFlags);
                }
            }

            return result;
        }

        /// <summary>
        /// Checks in priority order: a renderer error gives Failed whatever the transition reports,
        /// any end other than interrupted gives Complete, and an interrupted end gives Interrupted.
        /// </summary>
        private static SetCameraResult GetResult(CameraTransitionResult transitionResult)
        {
            if (transitionResult.EltadorResult != EltadorResult.Success)
            {
                return SetCameraResult.Failed;
            }

            if (transitionResult.TransitionResult !=
                RendererApi.EltadorAPI.CameraTransitionEnded.CameraTransitionEndInterrupted)
            {
                return SetCameraResult.Complete;
            }

            return SetCameraResult.Interrupted;
        }

        // Return whether we intend to stay in orthographic projection and
        // didn't switch from perspective in this camera update.
        private static bool IsStayingInOrthographic(
            IEltadorInstance eltador, CameraParams camera)
            => IsCurrentlyRenderingOrthographic(eltador) && !camera.ActiveFields.HasFlag(CameraFlags.ProjectionType);

        // Detect intended switch to orthographic projection.
        private static bool IsSwitchingToOrthographic(CameraParams camera)
            => camera.ActiveFields.HasFlag(CameraFlags.ProjectionType) &&
                camera.ProjectionType == ProjectionType.Orthographic;

        // Check whether we are already using orthographic projection.
        private static bool IsCurrentlyRenderingOrthographic(IEltadorInstance eltador)
        {
            using IEltadorApiScope eltadorApiScope = eltador.BeginApiScope();
            if (eltadorApiScope.TryGetCameraApi(out IEltadorCameraApi cameraApi))
            {
                CameraParams cameraParams = new CameraParams();

                if (cameraApi.GetCamera(ref cameraParams) == EltadorResult.Success)
                {
                    return cameraParams.ActiveFields.HasFlag(CameraFlags.ProjectionType) &&
                        cameraParams.ProjectionType == ProjectionType.Orthographic;
                }
            }

            // Reached when there is no camera API or GetCamera fails. As with an inactive
            // projection field, the renderer is then treated as not orthographic.
            return false;
        }

        /// <inheritdoc />
        public ICameraAggregationContext OpenCameraAggregationContext(IEltadorInstance eltador)
        {
            // Only one context may be open per setter; opening a second before the first is
            // updated throws.
            if (_aggregationContext != null)
            {
                throw new InvalidOperationException("Context already open!");
            }

            _aggregationContext = new CameraAggregationContext(this, eltador);
            return _aggregationContext;
        }

        private Task<SetCameraResult> CloseCameraAggregationContextAsync(
            IEltadorInstance eltador,
            CameraParams camera,
            CameraTransitionFlags transitionFlags)
        {
            // Cleared before calling SetAsync; otherwise SetInternalAsync would still see the
            // context and fold the merged update back into it, returning Aggregated without
            // sending anything.
            _aggregationContext = null;
            // Unlike SetInternalAsync, this also covers merged changes that leave projection unset
            // on a renderer that is already orthographic, and the flags are rewritten without
            // checking the current projection. Example: with orthographic allowed, a batch holding
            // only a Position change on an orthographic view ends up with NoOrthoWindow and
            // Orthographic, which keeps the current window.
            if (IsSwitchingToOrthographic(camera) || IsStayingInOrthographic(eltador, camera))
            {
                if (!CanSetOrthographic)
                {
                    // Reset orthographic settings.
                    camera.ProjectionType = ProjectionType.Perspective;
                    camera.OrthoWindow = new vec4();
                }
                else
                {
                    // For now, user-specific orthographic scale (i.e. zoom level) will never be shared.
                    transitionFlags = camera.ActiveFields.HasFlag(CameraFlags.OrthoWindow)
                        ? CameraTransitionFlags.None
                        : CameraTransitionFlags.NoOrthoWindow;

                    camera.ProjectionType = ProjectionType.Orthographic;
                }
            }

            // SetAsync applies the orthographic checks once more and awaits the transition if the
            // merged flags request interpolation.
            return SetAsync(eltador, camera, transitionFlags);
        }

        /// <summary>
        /// Gets whether orthographic projection may be set.
        /// </summary>
        protected virtual bool CanSetOrthographic => true;

        /// <summary>
        /// Collects updates while it is open into one parameter set and one flag set, which
        /// UpdateCameraAsync sends once.
        /// </summary>
        private sealed class CameraAggregationContext : ICameraAggregationContext
        {
            private readonly IEltadorInstance _eltador;
            private readonly RendererCameraSetterBase _rendererCameraSetter;
            private CameraParams _aggregatedCameraChanges;
            /// <summary>
            /// OR-ed over all calls: InterpolatePosition from one update and InterpolateOrientation
            /// from another both end up set.
            /// </summary>
            private CameraTransitionFlags _aggregatedTransitionFlags;
            private bool _closed;

            public CameraAggregationContext(RendererCameraSetterBase rendererCameraSetter, IEltadorInstance eltador)
            {
                _eltador = eltador;
                _rendererCameraSetter = rendererCameraSetter;
            }

            public Task<SetCameraResult>? CameraResultTask { get; private set; }

            /// <summary>
            /// Copies only the fields marked in the update's ActiveFields, so the later value wins
            /// per field. Example: Position A, then Position B with Exposure E, yields B and E.
            /// </summary>
            public void AggregateCameraChanges(CameraParams camera, CameraTransitionFlags transitionFlags)
            {
                _aggregatedTransitionFlags |= transitionFlags;

                if (camera.ActiveFields.HasFlag(CameraFlags.Position))
                {
                    _aggregatedCameraChanges.Position = camera.Position;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.Orientation))
                {
                    _aggregatedCameraChanges.Orientation = camera.Orientation;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.ProjectionType))
                {
                    _aggregatedCameraChanges.ProjectionType = camera.ProjectionType;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.AutoExposure))
                {
                    _aggregatedCameraChanges.AutoExposure = camera.AutoExposure;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.DofAmount))
                {
                    _aggregatedCameraChanges.DofAmount = camera.DofAmount;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.DofAutoFocus))
                {
                    _aggregatedCameraChanges.DofAutoFocus = camera.DofAutoFocus;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.DofDistance))
                {
                    _aggregatedCameraChanges.DofDistance = camera.DofDistance;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.Exposure))
                {
                    _aggregatedCameraChanges.Exposure = camera.Exposure;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.Fov))
                {
                    _aggregatedCameraChanges.SetFov(camera.Fov);
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.FovType))
                {
                    _aggregatedCameraChanges.SetFovType(camera.FovType);
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.GlobalBBoxView))
                {
                    _aggregatedCameraChanges.GlobalBBoxView = camera.GlobalBBoxView;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.OrthoWindow))
                {
                    _aggregatedCameraChanges.OrthoWindow = camera.OrthoWindow;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.Resolution))
                {
                    _aggregatedCameraChanges.Resolution = camera.Resolution;
                }

                if (camera.ActiveFields.HasFlag(CameraFlags.TwoPoint))
                {
                    _aggregatedCameraChanges.TwoPoint = camera.TwoPoint;
                }
            }

            public Task<SetCameraResult> UpdateCameraAsync()
            {
                // A repeated call returns a faulted task instead of throwing, so the error
                // surfaces where the result is awaited.
                if (_closed)
                {
                    return Task.FromException<SetCameraResult>(new InvalidOperationException("CameraAggregationContext is already closed."));
                }

                // Set before handing over, so the same batch cannot be sent twice.
                _closed = true;
                return _rendererCameraSetter.CloseCameraAggregationContextAsync(_eltador, _aggregatedCameraChanges, _aggregatedTransitionFlags);
            }
        }
    }
}
