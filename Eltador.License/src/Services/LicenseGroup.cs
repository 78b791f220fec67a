namespace Eltador.License.Services;

/// <summary>
/// Represents the license group.
/// </summary>
public enum LicenseGroup
{
    /// <summary>
    /// The numeric values may cross process or storage boundaries, so existing values must not
    /// change.
    /// </summary>
    Commercial = 0,
    Trial = 1,
}
