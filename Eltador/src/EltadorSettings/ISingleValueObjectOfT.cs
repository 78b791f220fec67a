namespace Eltador.EltadorSettings
{
    public interface ISingleValueObject<T> : ISingleValueObject
    {
        /// <summary>
        /// Typed value, hiding the boxed object Value of the base interface.
        /// </summary>
        new T Value { get; set; }

        /// <summary>
        /// Gets the default value, only valid for all properties corresponding to a single property in the engine settings.
        /// </summary>
        T DefaultValue { get; }
    }
}
