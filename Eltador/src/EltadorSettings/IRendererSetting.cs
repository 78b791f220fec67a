using System;
using System.ComponentModel;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Adds the value type and an immutable copy to a single-value setting.
    /// </summary>
    public interface IRendererSetting : ISingleValueObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the value type of this setting
        /// </summary>
        Type SettingType { get; }

        /// <summary>
        /// Converts this to an immutable version
        /// </summary>
        /// <returns></returns>
        IRendererSetting ToImmutableSetting();
    }
}
