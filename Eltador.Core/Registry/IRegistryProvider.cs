/*
 * Abstracts registry reads: start at the local machine hive, open subkeys by name, read values.
 */
namespace Eltador.Registry;

/// <summary>
/// The Windows registry.
/// </summary>
public interface IRegistryProvider
{
    IRegistryKey GetLocalMachine();
}

public interface IRegistryKey
{
    bool TryOpenSubKey(string name, out IRegistryKey key);

    object? GetValue(string name);
}
