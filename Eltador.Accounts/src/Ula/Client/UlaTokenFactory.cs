/*
 * Creates ULA tokens through a native library loaded from the folder of this assembly; the static
 * constructor installs the import resolver. Each CreateToken call holds one static lock, shared by
 * all instances, while it initializes native auth, requests a token, copies it into a managed
 * string and frees the native copy. DestroyAuth always runs at the end.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Eltador.Accounts.Ula.Client;

public partial class UlaTokenFactory : IUlaTokenFactory
{
	private const string DllImportName = "Eltador.Accounts.Chaos.Native";

	private static readonly Lock NativeLock = new();

	[LibraryImport(DllImportName, StringMarshalling = StringMarshalling.Utf8)]
	private static partial nint InitAuth();

	[LibraryImport(DllImportName)]
	private static partial void DestroyAuth();

	[LibraryImport(DllImportName)]
	private static partial void FreeString(nint str);

	[LibraryImport(DllImportName, StringMarshalling = StringMarshalling.Utf8)]
	private static partial TokenResponse CreateToken(string issuer, uint expirationSeconds);

	static UlaTokenFactory()
	{
		Assembly thisAssembly = typeof(UlaTokenFactory).Assembly;
		string? assemblyPath = Path.GetDirectoryName(new Uri(thisAssembly.Location).LocalPath);
		string dllName = OperatingSystem.IsWindows() ? "ula-token.dll" : "libula-token.dylib";
		string filePath = Path.Combine(assemblyPath!, dllName);

		// Returning zero for any other library lets the runtime use its default probing.
		NativeLibrary.SetDllImportResolver(thisAssembly, (name, assembly, _) =>
		{
			if (assembly == thisAssembly && name == DllImportName)
			{
				return NativeLibrary.Load(filePath);
			}

			return IntPtr.Zero;
		});
	}

	public string CreateToken(string issuer, TimeSpan expirationDuration)
	{
		using Lock.Scope _ = NativeLock.EnterScope();
		try
		{
			IntPtr errorPtr = InitAuth();
			if (errorPtr != IntPtr.Zero)
			{
				throw new UlaNativeException(Marshal.PtrToStringAnsi(errorPtr)!);
			}

			(IntPtr tokenPtr, errorPtr) = CreateToken(issuer, (uint)expirationDuration.TotalSeconds);
			if (errorPtr != IntPtr.Zero)
			{
				throw new UlaNativeException(Marshal.PtrToStringAnsi(errorPtr)!);
			}

			if (tokenPtr != IntPtr.Zero)
			{
				string token = Marshal.PtrToStringAnsi(tokenPtr)!;
				FreeString(tokenPtr);
				return token;
			}

			throw new UlaNativeException("Token is null");
		}
		finally
		{
			// Runs even when a step above threw, so every InitAuth call is followed by
			// DestroyAuth.
			DestroyAuth();
		}
	}

	/// <summary>
	/// Field order must match the native result: token pointer first, then error pointer.
	/// Deconstruct enables the tuple assignment above.
	/// </summary>
	private struct TokenResponse
	{
		public IntPtr Token;

		public IntPtr Error;

		public void Deconstruct(out IntPtr token, out IntPtr error)
		{
			token = Token;
			error = Error;
		}
	}
}
