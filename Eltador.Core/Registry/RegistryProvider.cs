/*
 * Wraps Microsoft.Win32 registry keys behind IRegistryKey, and wraps each opened subkey again, so
 * callers walk the tree without touching RegistryKey.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Microsoft.Win32;

namespace Eltador.Registry;

/// <summary>
/// The Windows registry, read-only. Callers reach it on Windows only.
/// </summary>
public sealed class RegistryProvider : IRegistryProvider
{
    [SupportedOSPlatform("windows")]
    public IRegistryKey GetLocalMachine() => new Key(Microsoft.Win32.Registry.LocalMachine);

    [SupportedOSPlatform("windows")]
    private sealed class Key(RegistryKey registryKey) : IRegistryKey
    {
        public bool TryOpenSubKey(string name, [NotNullWhen(true)] out IRegistryKey key)
        {
            var subKey = registryKey.OpenSubKey(name);
            // When the subkey is absent, key is null despite its non-nullable type;
            // NotNullWhen(true) tells callers to use it only after a true return.
            key = subKey is null ? null! : new Key(subKey);
            return subKey is not null;
        }

        public object? GetValue(string name) => registryKey.GetValue(name);
    }
}
