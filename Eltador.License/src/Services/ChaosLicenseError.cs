namespace Eltador.License.Services;

/// <summary>
/// Negative values are client-side, connection or cloud failures, and 0 is success. Codes in the
/// 1004–1009 range describe named floating licenses, and 10061 means the license server is
/// unavailable. Check success with == Ok, because some non-zero codes, such as
/// NamedLicenseAvailable, are not failures.
/// </summary>
public enum ChaosLicenseError : int
{
    /// <summary>
    /// error occurred during initialization of license communication
    /// </summary>
    LicenseCommunicationInitializationFailed = -496,
    ///<summary>communication with license server not possible. error while connecting or timeout reached</summary>
    NoConnection = -200,
    ///<summary>License system not initialized. CHAOS License Server will be started automatically.</summary>
    Uninitialized = -199,
    ///<summary>no floating license left</summary>
    NoLicenseLeft = -198,
    ///<summary>no license found for current user</summary>
    NoLicense = -197,
    ///<summary>license is not valid for current product</summary>
    UnknownProduct = -196,
    ///<summary>no cloud license and no local license file found</summary>
    NoLicenseAtAll = -98,
    ///<summary>license closed by license server, license is (probably) in use by another user</summary>
    LicenseClosed = -92,
    ///<summary>communication with license server not possible. user is not logged in / has no active session</summary>
    NoActiveUser = -91,
    ///<summary>communication with license server not possible. error while connecting or timeout reached</summary>
    CloudServerConnection = -90,
    ///<summary>communication with cloud license server not possible. no Internet connection</summary>
    NoInternetConnection = -89,
    ///<summary>operation successfully completed</summary>
    Ok = 0,
    ///<summary>named floating license already in use</summary>
    NamedLicenseAlreadyInUse = 1004,
    ///<summary>named floating license available</summary>
    NamedLicenseAvailable = 1005,
    ///<summary>named floating license reserved - your email address is different from the one this license is assigned to. Please contact our development-tools support</summary>
    NamedLicenseReservedErrorDocs01 = 1006,
    ///<summary>named floating license reserved - your email address is different from the one this license is assigned to. Please contact our development-tools support</summary>
    NamedLicenseReservedErrorDocs02 = 1007,
    ///<summary>named floating license reserved - your email address is different from the one this license is assigned to. Please contact our development-tools support</summary>
    NamedLicenseReservedErrorSupport = 1008,
    ///<summary>local license server unavailable. please check if the license server is running</summary>
    NamedLicenseLocalServerUnavailable = 1009,
    ///<summary>chaos license server unavailable</summary>
    ChaosLicenseServerUnavailable = 10061
}
