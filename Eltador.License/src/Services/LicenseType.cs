using JetBrains.Annotations;

// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace Eltador.License.Services;

/// <summary>
/// Represents the license type.
/// </summary>
/// <remarks>
/// # Internal Notes
/// <see cref="Unspecified"/> refers to a license file where the license isn't known (a.k.a container files). Don't use this properly like that.
/// <see cref="Unknown"/> refers to a license file where the license attributes don't fit anything we know. Used to be our error signal.
/// </remarks>
[PublicAPI]
public enum LicenseType : byte
{
    /// <summary>
    /// The byte values are shared with native code. New types go before Last, and Last must stay
    /// greater than every real type.
    /// </summary>
    Unspecified = 0,
    Standard = 1,
    Trial = 2,
    Nfr = 3,
    Evaluation = 4,
    Beta = 5,
    Ple = 6,
    Internal = 7,
    Dev = 8,
    Maintenance = 9,
    Compliance = 10,
    Alpha = 11,
    Integrator = 12,
    IntegratorEvaluation = 13,
    PublicBeta = 14,
    Payg = 15,
    Last = 16,

    /// <remarks>UNSAFE! Keep this constant assigned to biggest of all others in order to verify range.</remarks>
    Unknown = 255,
}
