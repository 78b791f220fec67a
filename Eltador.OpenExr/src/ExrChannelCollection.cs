using System.Collections.ObjectModel;

namespace Eltador.OpenExr;

/// <summary>
/// Represents a collection of <see cref="ExrChannel"/> objects that can be accessed by name.
/// </summary>
public class ExrChannelCollection : KeyedCollection<string, ExrChannel>
{
    /// <inheritdoc/>
    protected override string GetKeyForItem(ExrChannel channel)
    {
        return channel.Name;
    }
}
