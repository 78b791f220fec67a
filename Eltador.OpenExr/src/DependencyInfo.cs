using System;

namespace Eltador.OpenExr;

/// <summary>
/// A native library name, the files that may hold it, and the names it needs loaded first.
/// </summary>
internal class DependencyInfo
{
    public DependencyInfo(string name, string[] fileNames, string[]? dependencies = null)
    {
        Name = name;
        FileNames = fileNames;
        Dependencies = dependencies ?? Array.Empty<string>();
    }

    public string Name { get; }

    public string[] FileNames { get; }

    public string[] Dependencies { get; }
}
