/*
 * Builds a DependencyResolver that describes the native OpenEXR libraries for the current
 * operating system. CreateDependencyResolver picks one of three platform builders. Each builder
 * registers DependencyInfo entries, each made of a logical name, the file names to look for and,
 * optionally, the names of other entries that library needs. Every needed name is itself
 * registered in the same resolver, so each platform's lists form a closed set. Windows and macOS
 * cover the whole library family, while Linux registers only the core library.
 */
using System;

namespace Eltador.OpenExr;

static internal class ExrLibrary
{
    /// <summary>
    /// The checks run in order and each returns, so exactly one platform builder runs, or none.
    /// </summary>
    public static DependencyResolver CreateDependencyResolver()
    {
        // Windows, macOS and Linux get explicit mappings; any other platform gets an empty
        // resolver and relies on default native loading.
        if (OperatingSystem.IsWindows())
        {
            return CreateWindowsDependencyResolver();
        }
        else if (OperatingSystem.IsMacOS())
        {
            return CreateMacOSDependencyResolver();
        }
        else if (OperatingSystem.IsLinux())
        {
            return CreateLinuxDependencyResolver();
        }

        return new DependencyResolver();
    }

    /// <summary>
    /// Seven entries. OpenEXR needs four others and OpenEXRUtil needs three, while Iex, Imath and
    /// zlib need none and are the leaves.
    /// </summary>
    private static DependencyResolver CreateWindowsDependencyResolver()
    {
        var resolver = new DependencyResolver();

        resolver.Dependencies.Add(new DependencyInfo("OpenEXR", new[]
        {
            "OpenEXR-3_1.dll",
        }, new[]
        {
            "Iex", "Imath", "IlmThread", "zlib"
        }));

        resolver.Dependencies.Add(new DependencyInfo("OpenEXRCore", new[]
        {
            "OpenEXRCore-3_1.dll"
        }, new[]
        {
            "zlib"
        }));

        resolver.Dependencies.Add(new DependencyInfo("OpenEXRUtil", new[]
        {
            "OpenEXRUtil-3_1.dll"
        }, new[]
        {
            "OpenEXR", "OpenEXRCore", "Iex"
        }));

        resolver.Dependencies.Add(new DependencyInfo("Iex", new[]
        {
            "Iex-3_1.dll"
        }));

        resolver.Dependencies.Add(new DependencyInfo("Imath", new[]
        {
            "Imath-3_1.dll"
        }));

        resolver.Dependencies.Add(new DependencyInfo("IlmThread", new[]
        {
            "IlmThread-3_1.dll"
        }, new[]
        {
            "Iex"
        }));

        resolver.Dependencies.Add(new DependencyInfo("zlib", new[]
        {
            "zlib1.dll"
        }));

        return resolver;
    }

    /// <summary>
    /// The macOS set replaces zlib with deflate, which only OpenEXRCore lists. Unlike the Windows
    /// set, OpenEXR here also lists OpenEXRCore.
    /// </summary>
    private static DependencyResolver CreateMacOSDependencyResolver()
    {
        var resolver = new DependencyResolver();

        resolver.Dependencies.Add(new DependencyInfo("OpenEXR", new[]
        {
            "libOpenEXR-3_2.31.dylib",
        }, new[]
        {
            "OpenEXRCore", "Iex", "Imath", "IlmThread"
        }));

        resolver.Dependencies.Add(new DependencyInfo("OpenEXRCore", new[]
        {
            "libOpenEXRCore-3_2.31.dylib"
        }, new[]
        {
            "Imath", "deflate"
        }));

        resolver.Dependencies.Add(new DependencyInfo("OpenEXRUtil", new[]
        {
            "libOpenEXRUtil-3_2.31.dylib"
        }, new[]
        {
            "OpenEXR", "OpenEXRCore", "Iex", "Imath", "IlmThread"
        }));

        resolver.Dependencies.Add(new DependencyInfo("Iex", new[]
        {
            "libIex-3_2.31.dylib"
        }));

        // Imath's file name has its own numeric suffix, unlike the other macOS entries, which
        // share one.
        resolver.Dependencies.Add(new DependencyInfo("Imath", new[]
        {
            "libImath-3_1.29.dylib"
        }));

        resolver.Dependencies.Add(new DependencyInfo("IlmThread", new[]
        {
            "libIlmThread-3_2.31.dylib"
        }, new[]
        {
            "Iex"
        }));

        resolver.Dependencies.Add(new DependencyInfo("deflate", new[]
        {
            "libdeflate.0.dylib"
        }));

        return resolver;
    }

    /// <summary>
    /// A single entry with no dependency list.
    /// </summary>
    private static DependencyResolver CreateLinuxDependencyResolver()
    {
        var resolver = new DependencyResolver();

        // The runtime package (Debian 12: libopenexr-3-1-30) names the file with its version;
        // its own dependencies (Imath, zlib) are found by the system loader.
        resolver.Dependencies.Add(new DependencyInfo("OpenEXRCore", new[]
        {
            "libOpenEXRCore-3_1.so.30"
        }));

        return resolver;
    }
}
