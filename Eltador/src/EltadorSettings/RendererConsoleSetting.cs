/*
 * Settings hold a single typed value and can produce a snapshot whose Value is copied at creation.
 * Snapshots ignore change subscriptions and return themselves when asked for another snapshot.
 * Console settings add a variable name, taken from CVarAttribute on the concrete class, and a
 * string form built by RendererSettings.ValueToString, which their snapshot freezes as well. The
 * percentage variant divides by 100 before formatting.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using Eltador.Settings;

namespace Eltador.EltadorSettings
{
    public abstract class RendererSetting<T> : SingleValueObject<T>, IRendererSetting
    {
        Type IRendererSetting.SettingType => GetType();

        protected RendererSetting(T defaultValue) : base(defaultValue) { }

        IRendererSetting IRendererSetting.ToImmutableSetting() => new ImmutableSettingBase(this);

        protected class ImmutableSettingBase : IRendererSetting
        {
            private readonly RendererSetting<T> _inner;

            public Type SettingType => _inner.GetType();

            public object Value { get; }

            public ImmutableSettingBase(RendererSetting<T> setting)
            {
                _inner = setting;
                // Value is copied here, so later changes to the live setting do not show in the
                // snapshot.
                Value = _inner.Value;
            }

            #region SETTING INCAPABLE FUNCTIONALITY
            /// <summary>
            /// The add and remove accessors are empty because a snapshot never changes, so any
            /// handler attached here never runs.
            /// </summary>
            event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
            {
                add { }
                remove { }
            }

            /// <summary>
            /// A snapshot is already frozen, so it returns itself instead of wrapping again.
            /// </summary>
            IRendererSetting IRendererSetting.ToImmutableSetting() => this;
            #endregion
        }
    }

    [DebuggerDisplay("{DebuggerDisplay}")]
    public abstract class RendererConsoleSetting<T> : RendererSetting<T>, IRendererConsoleSetting
    {
        [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
        public sealed class CVarAttribute(string setting) : Attribute
        {
            public string Setting { get; } = setting;
        }

        public string RendererVariable { get; }
        public virtual string RendererValue => RendererSettings.ValueToString(Value);

        /// <summary>
        /// Shows the variable name, a space, then the formatted value.
        /// </summary>
        private string DebuggerDisplay => $"{RendererVariable} {RendererValue}";



        protected RendererConsoleSetting(T defaultValue) : base(defaultValue)
        {
            // CVarAttribute is not inherited, so every concrete subclass needs its own; without it
            // this line throws.
            RendererVariable = GetType().GetCustomAttribute<CVarAttribute>()!.Setting;
        }

        public IRendererConsoleSetting ToImmutableSetting() => new ImmutableSetting(this);
        /// <summary>
        /// Makes calls through IRendererSetting return the console snapshot rather than the plain
        /// base snapshot.
        /// </summary>
        IRendererSetting IRendererSetting.ToImmutableSetting() => ToImmutableSetting();

        [DebuggerDisplay("{_inner.DebuggerDisplay} (immutable)")]
        private class ImmutableSetting(RendererConsoleSetting<T> setting) : ImmutableSettingBase(setting), IRendererConsoleSetting
        {
            private readonly RendererConsoleSetting<T> _inner = setting;

            public string RendererVariable => _inner.RendererVariable;
            /// <summary>
            /// Formatted once at construction, so the snapshot keeps the string from that moment.
            /// </summary>
            public string RendererValue { get; } = setting.RendererValue;
        }
    }

    public abstract class RendererPercentageConsoleSetting(float defaultValue) : RendererConsoleSetting<float>(defaultValue)
    {
        public const float PercentageFactor = 0.01f;
        /// <summary>
        /// A stored 75 is scaled to 0.75 before formatting.
        /// </summary>
        public override string RendererValue => RendererSettings.ValueToString(Value * PercentageFactor);
    }
}
