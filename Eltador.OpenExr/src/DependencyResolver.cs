using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

/// <summary>
/// Resolves the native library names of an assembly's imports to the files listed for them,
/// loading each library's dependencies first.
/// </summary>
internal class DependencyResolver
{
    public List<DependencyInfo> Dependencies { get; } = new List<DependencyInfo>();

    public void Register(Assembly assembly)
    {
        NativeLibrary.SetDllImportResolver(assembly, (name, importAssembly, searchPath) => Load(name, importAssembly, searchPath));
    }

    /// <summary>
    /// Returns the handle of the first listed file that loads, or zero (default loading) for a
    /// name not listed or no file that loads.
    /// </summary>
    private IntPtr Load(string name, Assembly assembly, DllImportSearchPath? searchPath)
    {
        DependencyInfo? info = Dependencies.Find(dependency => dependency.Name == name);
        if (info == null)
        {
            return IntPtr.Zero;
        }

        foreach (string dependency in info.Dependencies)
        {
            Load(dependency, assembly, searchPath);
        }

        foreach (string fileName in info.FileNames)
        {
            if (NativeLibrary.TryLoad(fileName, assembly, searchPath, out IntPtr handle))
            {
                return handle;
            }
        }

        return IntPtr.Zero;
    }
}
