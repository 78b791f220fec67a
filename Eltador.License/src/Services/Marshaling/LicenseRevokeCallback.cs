/*
 * Cdecl delegate that native code can invoke to report a revoked product license.
 */
using System.Runtime.InteropServices;

namespace Eltador.License.Services.Marshaling;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void LicenseRevokeCallback(ProductId productId);
