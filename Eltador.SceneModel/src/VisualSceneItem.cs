/*
 * Declares an abstract scene item drawn from a generated model, with overridable defaults for
 * visibility, effect and placeholder material. PropertyInvalidatesScene picks which changes
 * invalidate the scene, OnPropertyChanged forwards effect and interactivity changes directly, and
 * ApplyRendererTransform writes a renderer-supplied transform into the item and its visual
 * children.
 */
using Eltador.RendererApi;
using GlmSharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Eltador.SceneModel
{
    public abstract class VisualSceneItem : InteractiveSceneItem
    {
        protected VisualSceneItem(Scene scene)
            : base(scene)
        {
        }

        protected internal abstract object ModelKey { get; }

        protected internal virtual IEnumerable<object> AdditionalModelKeys { get; } = Array.Empty<object>();

        protected internal abstract Task<Model> GenerateModelAsync(object? modelKey, CancellationToken cancellationToken = default);

        public virtual bool IsVisible => true;

        public virtual IVisualEffect? Effect => null;

        public virtual PlaceholderInstanceMaterial PlaceholderInstanceMaterial => PlaceholderInstanceMaterial.Default;

        protected override bool PropertyInvalidatesScene([CallerMemberName] string propertyName = "")
        {
            // Transform changes made during ApplyRendererTransform, and notifications with an
            // empty or null name, never invalidate; any other name does.
            return propertyName switch
            {
                // Effect changes are handled differently and do not invalidate the whole scene levels such as culling.
                nameof(Effect) => false,

                // Toggling interactivity of a scene item does not invalidate the scene.
                nameof(IsInteractive) => false,

                nameof(WorldTransform) or nameof(LocalTransform) when _applyingRendererTransform => false,

                "" or null => false,

                _ => true,
            };
        }

        protected internal virtual void OnPlaceholderTransformationCompleted(mat4 initialTransform, mat4 finalTransform)
        {
            ApplyRendererTransform(finalTransform);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            base.OnPropertyChanged(propertyName);

            if (Scene.IsDisposed)
            {
                return;
            }

            try
            {
                switch (propertyName)
                {
                    case nameof(Effect):
                        // Effect updates are sent to the scene only while interaction is enabled;
                        // otherwise the change goes no further here.
                        if (Scene.IsInteractionEnabled)
                        {
                            Scene.UpdateItemEffects(new[] { this });
                        }
                        break;

                    case nameof(IsInteractive):
                        Scene.UpdateIsInteractive(new List<VisualSceneItem> { this });
                        break;
                }
            }
            catch (ObjectDisposedException)
            {
                // Scene item was disposed whilst we were about to trigger events.
            }
        }


        /// <summary>
        /// True only while ApplyRendererTransform runs; reset in a finally block so an exception
        /// cannot leave transform invalidation suppressed.
        /// </summary>
        private bool _applyingRendererTransform;

        internal void ApplyRendererTransform(mat4 transformation, bool recurse = true)
        {
            // Taken before WorldTransform is overwritten: the step from the old world transform to
            // the new; a translation from (1,0,0) to (3,0,0) gives (2,0,0).
            mat4 transform = WorldTransform.Inverse * transformation;

            _applyingRendererTransform = true;
            try
            {
                WorldTransform = transformation;

                if (recurse)
                {
                    // Each direct visual child gets that step's inverse applied on the left of its
                    // world transform, without recursing; with a (2,0,0) step, a child at (5,0,0)
                    // gets (3,0,0).
                    foreach (SceneItem item in GetChildren(this))
                    {
                        (item as VisualSceneItem)?.ApplyRendererTransform(transform.Inverse * item.WorldTransform, recurse: false);
                    }
                }
            }
            finally
            {
                _applyingRendererTransform = false;
            }
        }
    }
}
