using System.ComponentModel;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Untyped view of a setting's value, boxed; yields the default until changed.
    /// </summary>
    public interface ISingleValueObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Value of this setting (boxed current typed value or boxed default value, if not changed)
        /// </summary>
        object Value { get; }
    }
}
