/*
 * Wraps one setting value together with the default it was constructed with, and routes every
 * change to Value through the base class's SetProperty.
 */
using System;
using System.Runtime.Serialization;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Generic implementation of a single value object.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    [Serializable]
    [DataContract]
    public class SingleValueObject<T> : ObservableObject, ISingleValueObject<T>
    {
        private T _value;

        [DataMember]
        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        [IgnoreDataMember]
        object ISingleValueObject.Value => Value;

        /// <summary>
        /// Excluded from both data-contract and System.Text.Json output, so only Value is stored;
        /// the default always comes from the constructor.
        /// </summary>
        [IgnoreDataMember]
        [System.Text.Json.Serialization.JsonIgnore]
        public T DefaultValue { get; }

        public SingleValueObject(T defaultValue)
        {
            DefaultValue = defaultValue;
            _value = defaultValue;
        }

        public void SetToDefault()
        {
            Value = DefaultValue;
        }
    }
}
