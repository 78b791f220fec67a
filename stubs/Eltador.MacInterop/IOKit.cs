// Stands in for the macOS interop library's IOKit and CoreFoundation calls. Only macOS code paths call them, and
// none runs here: the members exist so those paths compile, and each throws if reached.
namespace Eltador.MacInterop;

public static class IOKit
{
    public static uint MainPort => throw new PlatformNotSupportedException("IOKit is available on macOS only.");

    public static uint RegistryEntryFromPath(uint mainPort, string path) =>
        throw new PlatformNotSupportedException("IOKit is available on macOS only.");

    public static CoreFoundation.Type RegistryEntryCreateCFProperty(uint entry, CoreFoundation.String key, nint allocator, uint options) =>
        throw new PlatformNotSupportedException("IOKit is available on macOS only.");
}

public static class CoreFoundation
{
    public class Type
    {
        public static explicit operator string(Type value) => throw new PlatformNotSupportedException("CoreFoundation is available on macOS only.");
    }

    public sealed class String : Type
    {
        public static explicit operator String(string value) => throw new PlatformNotSupportedException("CoreFoundation is available on macOS only.");
    }
}
