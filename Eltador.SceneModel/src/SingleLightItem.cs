using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Eltador.SceneModel
{
    /// <summary>
    /// Represents a scene item that has a single light.
    /// </summary>
    public abstract class SingleLightItem : InteractiveSceneItem, ILightsProvider
    {
        protected SingleLightItem(Scene scene) 
            : base(scene)
        {
        }

        /// <summary>
        /// Key identifying the light of this item.
        /// </summary>
        public abstract object LightsKey { get; }

        /// <summary>
        /// Generates the light of this item.
        /// </summary>
        protected abstract Task<Light> GenerateLightAsync(object lightsKey, CancellationToken cancellationToken);

        /// <summary>
        /// The item is interactive when a <see cref="ScreenspaceIconStatus"/> is set.
        /// </summary>
        public sealed override bool IsInteractive => ScreenspaceIconStatus is not null;

        /// <summary>
        /// Tell the renderer which screenspace icon to show for the current item. Leave it at <c>null</c> to not show anything (and return not interactive 'IsInteractive' in <see cref="SingleLightItem"/>).
        /// </summary>
        public virtual IconStatus? ScreenspaceIconStatus => null;

        public virtual IconTheme ScreenspaceIconTheme => default;

        async Task<IEnumerable<Light>> ILightsProvider.GenerateLightsAsync(object lightsKey, CancellationToken cancellationToken)
        {
            // The single light is wrapped in a one-element sequence to satisfy the multi-light
            // provider contract.
            return new[] { await GenerateLightAsync(lightsKey, cancellationToken) };
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            base.OnPropertyChanged(propertyName);

            // Checked after the base handler runs, so the base notification still fires on a
            // disposed scene while icon updates are skipped.
            if (Scene.IsDisposed)
            {
                return;
            }

            try
            {
                // Only icon status and theme changes refresh the renderer's screenspace icon for
                // this light.
                if (propertyName == nameof(ScreenspaceIconStatus) ||
                    propertyName == nameof(ScreenspaceIconTheme))
                {
                    Scene.UpdateLightScreenspaceIcons(new List<SingleLightItem> { this });
                }
            }
            catch (ObjectDisposedException)
            {
                // Scene item was disposed whilst we were about to trigger events.
            }
        }
    }
}
