using System.Collections.ObjectModel;

namespace Eltador.OpenExr;

/// <summary>
/// Represents a collection of <see cref="ExrAttribute"/> objects that can be accessed by name.
/// </summary>
public class ExrAttributeCollection : KeyedCollection<string, ExrAttribute>
{
    /// <inheritdoc/>
    protected override string GetKeyForItem(ExrAttribute attribute)
    {
        return attribute.Name;
    }
}
