/*
 * Wraps the native licensing library: managed arguments are copied into unmanaged structs, passed
 * through P/Invoke, and the native result is turned back into managed types. A static constructor
 * installs a resolver so the library is loaded from the folder of this assembly. Engage and
 * disengage both copy the five ClientInfo strings into UTF-8 buffers that live only for the native
 * call and are freed in finally blocks. The handle returned on engagement is the one later given
 * to the disengage and statistics calls.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Eltador.License.Services.Marshaling;

namespace Eltador.License.Services;

internal partial class ChaosLicenseProvider : IChaosLicenseProvider
{
    /// <summary>
    /// Returns the native error code. On any error the out result is default and nothing more is
    /// read from the native struct; on success the handle, license type, expiry and two strings are
    /// copied into a LicenseEngagementResult.
    /// </summary>
    public unsafe ChaosLicenseError TryEngageLicense(
        ProductId productId,
        AuthInfo authInfo,
        ClientInfo clientInfo,
        LicenseRevokeCallback revokeCallback,
        out LicenseEngagementResult engagementResult)
    {
        var result = Native.EngageLicense(productId, authInfo, clientInfo, revokeCallback);
        var error = (ChaosLicenseError)result.ErrorCode;

        if (error != ChaosLicenseError.Ok)
        {
            engagementResult = default;
            return error;
        }

        // An expiry of 0 means no date. Any other value is read as Unix seconds and converted to a
        // UTC DateTime, e.g. 86400 gives 1970-01-02 00:00 UTC.
        var expirationDate = result.ExpirationDateUnix == 0 ? null : (DateTime?)DateTimeOffset.FromUnixTimeSeconds((long)result.ExpirationDateUnix).ToUniversalTime().DateTime;

        // Null native strings become empty strings. The UTF-8 buffers in the native result are
        // only read here and are not freed by this code.
        engagementResult = new LicenseEngagementResult(
            result.Handle,
            result.LicenseType,
            expirationDate,
            System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToManaged(result.ProductCode) ?? string.Empty,
            System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToManaged(result.LicenseServerUrl) ?? string.Empty);
        return ChaosLicenseError.Ok;
    }
    
    /// <summary>
    /// The native return code is cast to the error enum as is.
    /// </summary>
    public ChaosLicenseError TryDisengageLicense(IntPtr handle, ClientInfo clientInfo) =>
        (ChaosLicenseError)Native.DisengageLicense(handle, clientInfo);

    /// <summary>
    /// Returns true only when the native call returns 0; any other code gives false.
    /// </summary>
    public bool TryGetStatisticsInfo(IntPtr handle, out StatisticsInfo statisticsInfo) =>
        Native.GetStatisticsInfo(handle, out statisticsInfo) == 0;

    private static partial class Native
    {
        private const string DllImportName = "Eltador.License.Chaos.Native";

        /// <summary>
        /// Runs before the first call through this class. The resolver answers only for this
        /// assembly and this library name. Returning IntPtr.Zero for anything else lets the runtime
        /// fall back to its default lookup.
        /// </summary>
        static Native()
        {
            var thisAssembly = typeof(Native).Assembly;
            // The assembly location is parsed as a Uri and turned back into a local path before
            // its folder is taken.
            var location = Path.GetDirectoryName(new Uri(thisAssembly.Location).LocalPath);
            var lib = OperatingSystem.IsWindows() ? "Eltador.License.Chaos.Native.dll" : "libEltador.License.Chaos.Native.dylib";
            var path = Path.Combine(location, lib);
            NativeLibrary.SetDllImportResolver(thisAssembly, (name, assembly, _) =>
            {
                if (assembly == thisAssembly && name == DllImportName)
                {
                    return NativeLibrary.Load(path);
                }

                return IntPtr.Zero;
            });
        }

        /// <summary>
        /// Builds unmanaged copies of the auth and client info on the stack and passes their
        /// addresses to the private native overload. Those pointers are valid only for the duration
        /// of that call.
        /// </summary>
        public static unsafe EngageLicenseResult EngageLicense(
            ProductId productId,
            AuthInfo authInfo,
            ClientInfo clientInfo,
            LicenseRevokeCallback revokeCallback)
        {
            var authInfoUnmanaged = new AuthInfoUnmanaged
            {
                Mode = authInfo.Mode,
            };
            // The 16-byte inline buffer receives the Guid bytes, reordered by WriteGuidShuffled.
            WriteGuidShuffled(authInfo.UserGuid, authInfoUnmanaged.UserGuid);
            
            var clientInfoUnmanaged = new ClientInfoUnmanaged
            {
                ProductVersion = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.ProductVersion),
                HostPlatform = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HostPlatform),
                HostVersion = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HostVersion),
                HardwareList = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HardwareList),
                MachineFingerprint = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.MachineFingerprint)
            };
            // The finally block frees all five UTF-8 copies even if the native call throws.
            try
            {
                return EngageLicense(productId, &authInfoUnmanaged, &clientInfoUnmanaged, revokeCallback);
            }
            finally
            {
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.ProductVersion);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HostPlatform);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HostVersion);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HardwareList);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.MachineFingerprint);
            }
        }

        /// <summary>
        /// Uses the same string marshaling as engagement, but only the client info goes along with
        /// the handle.
        /// </summary>
        public static unsafe int DisengageLicense(IntPtr handle, ClientInfo clientInfo)
        {
            var clientInfoUnmanaged = new ClientInfoUnmanaged
            {
                ProductVersion = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.ProductVersion),
                HostPlatform = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HostPlatform),
                HostVersion = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HostVersion),
                HardwareList = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.HardwareList),
                MachineFingerprint = System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(clientInfo.MachineFingerprint)
            };
            try
            {
                return DisengageLicense(handle, &clientInfoUnmanaged);
            }
            finally
            {
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.ProductVersion);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HostPlatform);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HostVersion);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.HardwareList);
                System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(clientInfoUnmanaged.MachineFingerprint);
            }
        }

        /// <summary>
        /// Loads the Guid's 16 bytes as one vector and reorders them: bytes 0-3 are reversed, bytes
        /// 4-5 and 6-7 are swapped, and bytes 8-15 stay in place. On a little-endian host this puts
        /// the first three Guid fields most significant byte first, the order seen in the Guid's
        /// text form. The destination must have 16 writable bytes.
        /// </summary>
        private static unsafe void WriteGuidShuffled(Guid guid, byte* destination)
        {
            var guidVector = Vector128.Load((byte*)&guid);
            var shuffledVector = Vector128.Shuffle(guidVector, Vector128.Create((byte)3, (byte)2, (byte)1, (byte)0, (byte)5, (byte)4, (byte)7, (byte)6, (byte)8, (byte)9, (byte)10, (byte)11, (byte)12, (byte)13, (byte)14, (byte)15));
            Vector128.Store(shuffledVector, destination);
        }

        [LibraryImport(DllImportName)]
        public static partial int GetStatisticsInfo(IntPtr handle, out StatisticsInfo statisticsInfo);
        
        [DllImport(DllImportName, ExactSpelling = true)]
        private static extern unsafe int DisengageLicense(nint handle, ClientInfoUnmanaged* clientInfo);
        
        [LibraryImport(DllImportName)]
        private static unsafe partial EngageLicenseResult EngageLicense(
            ProductId productId,
            AuthInfoUnmanaged* authInfo,
            ClientInfoUnmanaged* clientInfo,
            LicenseRevokeCallback? revokeCallback); 

        /// <summary>
        /// A mode value followed by 16 inline Guid bytes. This struct is passed by pointer, so
        /// changing its field order or sizes changes what the native code receives.
        /// </summary>
        private unsafe struct AuthInfoUnmanaged
        {
            public AuthMode Mode;
            public fixed byte UserGuid[16];
        }

        /// <summary>
        /// Holds five pointers to NUL-terminated UTF-8 strings that the caller allocates and frees
        /// around each native call. A null managed string becomes a null pointer.
        /// </summary>
        private unsafe struct ClientInfoUnmanaged
        {
            public byte* ProductVersion;
            public byte* HostPlatform;
            public byte* HostVersion;
            public byte* HardwareList;
            public byte* MachineFingerprint;
        }
    }
}
