namespace Eltador.OpenExr;

/// <summary>
/// Represents a named attribute of an OpenEXR image part.
/// </summary>
public abstract class ExrAttribute
{
    protected ExrAttribute(string name)
    {
        Name = name;
    }

    /// <summary>
    /// Gets the name of the attribute.
    /// </summary>
    public string Name { get; }
}

/// <summary>
/// Represents a named attribute of an OpenEXR image part with a value of a given type.
/// </summary>
/// <typeparam name="T">The type of value.</typeparam>
public class ExrAttribute<T> : ExrAttribute
{
    public ExrAttribute(string name, T value)
        : base(name)
    {
        Value = value;
    }

    /// <summary>
    /// Gets or sets the value of the attribute.
    /// </summary>
    public T Value { get; set; }
}
