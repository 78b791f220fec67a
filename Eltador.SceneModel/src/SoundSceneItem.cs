/*
 * Declares an abstract scene item that holds sound parameters: volume, distances at full and at
 * zero volume, and a sound file path, each set only by subclasses through SetProperty. A change to
 * any of them, or to LocalTransform, counts as invalidating the scene, in addition to whatever the
 * base class reports.
 */
using System.Runtime.CompilerServices;

namespace Eltador.SceneModel
{
    public abstract class SoundSceneItem : SceneItem
    {
        protected SoundSceneItem(Scene scene)
            : base(scene)
        {
        }

        private double _volume;
        public double Volume
        {
            get => _volume;
            protected set => SetProperty(ref _volume, value);
        }
        
        private double _distanceAtFullVolume;
        public double DistanceAtFullVolume
        {
            get => _distanceAtFullVolume;
            protected set => SetProperty(ref _distanceAtFullVolume, value);
        }
        
        private double _distanceAtZeroVolume;
        public double DistanceAtZeroVolume
        {
            get => this._distanceAtZeroVolume;
            protected set => this.SetProperty(ref this._distanceAtZeroVolume, value);
        }

        private string _soundFile = "";
        public string SoundFile
        {
            get => _soundFile;
            protected set => SetProperty(ref _soundFile, value);
        }

        /// <summary>
        /// CallerMemberName fills propertyName when no argument is passed; names not listed here
        /// fall through to the base check.
        /// </summary>
        protected override bool PropertyInvalidatesScene([CallerMemberName] string propertyName = "")
        {
            return
                propertyName == nameof(Volume) ||
                propertyName == nameof(DistanceAtFullVolume) ||
                propertyName == nameof(DistanceAtZeroVolume) ||
                propertyName == nameof(SoundFile) ||
                propertyName == nameof(SceneItem.LocalTransform) ||
                base.PropertyInvalidatesScene(propertyName);
        }
    }
}
