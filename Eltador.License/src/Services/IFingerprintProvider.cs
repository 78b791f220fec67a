/*
 * Internal contract returning raw fingerprint bytes that identify the current machine.
 */
namespace Eltador.License.Services;

internal interface IFingerprintProvider
{
    byte[] GetFingerprint();
}
