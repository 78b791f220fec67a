/*
 * Reads the version of the assembly that contains this class and flags development builds.
 */
using System.Reflection;

namespace Eltador.License.Services;

/// <inheritdoc />
public class ProductVersionReader : IProductVersionReader
{
    private readonly Assembly _assembly = typeof(ProductVersionReader).Assembly;
    
    /// <inheritdoc />
    public Version ProductVersion => _assembly.GetName().Version!;

    /// <inheritdoc />
    public bool IsDevBuild
    {
        get
        {
            var infoAttr = _assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()!;

            return infoAttr.InformationalVersion.EndsWith(value: "Custom") ||
                   infoAttr.InformationalVersion.EndsWith(value: "Alpha") ||
                   ProductVersion.Revision == 0;
        }
    }
}
