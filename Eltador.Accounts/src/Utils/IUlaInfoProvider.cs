using Eltador.Integration.Utils;

namespace Eltador.Accounts.Utils;

/// <summary>
/// Provides Chaos link internal information
/// </summary>
public interface IUlaInfoProvider
{
    /// <summary>
    /// Gets the file path of the json file according to a certain operating system. This CAN be used to retrieve data from
    /// Chaos settings json since it provides the full path. Please no COM or webservices to retrieve settings, because
    /// Chaos provides the full path to it's settings file in the ula_info.json!
    /// This method can not retrieve a path for an unknown operating system.
    /// </summary>
    string Source { get; }

    /// <summary>
    /// Gets the Chaos settings.
    /// </summary>
    UlaSettings Settings { get; }

    /// <summary>
    /// Gets a value indicating whether Chaos Desktop is installed, and returns an <see cref="AvailabilityStatus"/>
    /// that identifies the availability status (such as unsupported operating system or file not found).
    /// </summary>
    AvailabilityStatus Status { get; }
}
