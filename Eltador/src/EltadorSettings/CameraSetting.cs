/*
 * Subclasses are tagged with a CameraFlags value through FieldAttribute, which the constructor
 * reads once by reflection, and they implement UpdateParams to adjust a CameraParams.
 * ToImmutableSetting wraps the setting in a snapshot that copies Value but still forwards
 * CameraField and UpdateParams to the live setting.
 */
using static Eltador.RendererApi.EltadorAPI;
using System;
using System.Reflection;

namespace Eltador.EltadorSettings
{
    public abstract class CameraSetting<T> : RendererSetting<T>, ICameraSetting
    {
        [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
        public sealed class FieldAttribute(CameraFlags field) : Attribute
        {
            public CameraFlags Field { get; } = field;
        }

        public CameraFlags CameraField { get; }

        /// <summary>
        /// Exposes the typed Value as object for the non-generic interface, so value-type settings
        /// are boxed here.
        /// </summary>
        object ISingleValueObject.Value => Value;



        /// <summary>
        /// FieldAttribute is not inherited, so each concrete subclass must carry it itself, or the
        /// lookup yields null and reading Field throws.
        /// </summary>
        protected CameraSetting(T defaultValue) : base(defaultValue) => CameraField = GetType().GetCustomAttribute<FieldAttribute>()!.Field;

        abstract public CameraParams UpdateParams(CameraParams cameraParams);

        public ICameraSetting ToImmutableSetting() => new ImmutableSetting(this);
        /// <summary>
        /// Routes calls made through IRendererSetting to the camera-specific snapshot, so those
        /// callers still get CameraField and UpdateParams.
        /// </summary>
        IRendererSetting IRendererSetting.ToImmutableSetting() => ToImmutableSetting();

        private class ImmutableSetting(CameraSetting<T> cameraSetting) : ImmutableSettingBase(cameraSetting), ICameraSetting
        {
            private readonly CameraSetting<T> _inner = cameraSetting;

            public CameraFlags CameraField => _inner.CameraField;

            public CameraParams UpdateParams(CameraParams cameraParams) => _inner.UpdateParams(cameraParams);
        }
    }
}
