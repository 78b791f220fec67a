using System.Collections.ObjectModel;

namespace Eltador.OpenExr;

/// <summary>
/// Represents a collection of <see cref="ExrPart"/> objects that can be accessed by name.
/// </summary>
public class ExrPartCollection : KeyedCollection<string, ExrPart>
{
    /// <inheritdoc/>
    protected override string GetKeyForItem(ExrPart part)
    {
        // Part names are the keys, so two parts with the same name cannot both be added; the
        // collection throws on the duplicate.
        return part.Name;
    }
}
