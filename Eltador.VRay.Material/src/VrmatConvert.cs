/*
 * Wraps a native library that parses material content from a file or a string. Each public method
 * passes a callback that appends every reported texture to a list, then hands back the material
 * settings, the collected textures as an array and the native status. A static constructor
 * installs a resolver that, for this library only, picks the Windows or macOS file name and tries
 * the runtime-identifier package folder before the bare name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eltador.VRay.Material
{
   public static unsafe partial class VrmatConvert
   {
      /// <summary>
      /// Runs before any member is used, so the resolver is in place before the first native call.
      /// </summary>
      static VrmatConvert()
      {
         NativeLibrary.SetDllImportResolver(
             typeof(VrmatConvert).Assembly,
             new DllImportResolver(ResolveNativeLibrary)
         );
      }

      private const string LibraryName = "libeltador_mat_conv";
      private const string WindowsLibraryName = "eltador_mat_conv.dll";
      private const string MacOsLibraryName = "libeltador_mat_conv.dylib";

      [LibraryImport(LibraryName, EntryPoint = "ProcessVrmatFile", StringMarshalling = StringMarshalling.Utf8)]
      private static partial ConvertResult ProcessVrmatFile(string fileName, out MaterialParams materialParams, TextureCallback textureCallback, IntPtr userData);

      /// <summary>
      /// userData is passed as zero because the lambda captures the list directly; the array is
      /// built whatever the result, so on failure it holds only textures reported before the error.
      /// </summary>
      public static ConvertResult ProcessVrmatFile(string fileName, out MaterialParams materialParams, out TextureParams[] textureParams)
      {
         List<TextureParams> textureList = new List<TextureParams>();

         ConvertResult res = ProcessVrmatFile(fileName, out materialParams, (in TextureParams textureParam, IntPtr userData) =>
         {
            textureList.Add(textureParam);
         }, IntPtr.Zero);

         textureParams = textureList.ToArray();
         return res;
      }

      [LibraryImport(LibraryName, EntryPoint = "ProcessVrmatString", StringMarshalling = StringMarshalling.Utf8)]
      private static partial ConvertResult ProcessVrmatString(string materialContent, int length, out MaterialParams materialParams, TextureCallback textureCallback, IntPtr userData);

      /// <summary>
      /// Same collection pattern as the file variant, but the native side receives the content and
      /// its byte length.
      /// </summary>
      public static ConvertResult ProcessVrmatString(string materialContent, out MaterialParams materialParams, out TextureParams[] textureParams)
      {
         List<TextureParams> textureList = new List<TextureParams>();

         // Length counts the UTF-8 bytes that the string is marshalled as.
         ConvertResult res = ProcessVrmatString(materialContent, System.Text.Encoding.UTF8.GetByteCount(materialContent), out materialParams, (in TextureParams textureParam, IntPtr userData) =>
         {
            textureList.Add(textureParam);
         }, IntPtr.Zero);

         textureParams = textureList.ToArray();
         return res;
      }

      private static IntPtr ResolveNativeLibrary(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
      {
         if (libraryName != LibraryName)
         {
            // Delegate for any other library to the runtime
            return IntPtr.Zero;
         }

         // Returning zero from this resolver lets the runtime fall back to its default probing for
         // LibraryName.
         if (OperatingSystem.IsWindows())
         {
            return LoadNativeLibrary(WindowsLibraryName, assembly, searchPath);
         }
         else if (OperatingSystem.IsMacOS())
         {
            return LoadNativeLibrary(MacOsLibraryName, assembly, searchPath);
         }

         // Linux and other platforms get zero, so default probing looks for the plain library
         // name.
         return IntPtr.Zero;
      }

      private static IntPtr LoadNativeLibrary(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
      {
         // Get hold of the .NET Runtime Identifier (RID).
         // This would be windows-x64 or osx-arm64 for those two which are tested.
#pragma warning disable SYSLIB1054
         string rid = RuntimeInformation.RuntimeIdentifier;
#pragma warning restore SYSLIB1054

         // eg 'Eltador_Mat_Conv.NET/runtimes/win-x64/native' or 'Eltador_Mat_Conv.NET/runtimes/linux-arm64/native'
         // This is relative to the application binary location.
         var libraryPathInPackage = Path.Combine("runtimes", rid, "native", libraryName);

         // Tries the package path first, e.g. runtimes/osx-arm64/native/libeltador_mat_conv.dylib,
         // then the bare platform file name.
         if (NativeLibrary.TryLoad(libraryPathInPackage, assembly, searchPath, out nint ptr))
         {
            return ptr;
         }

         if (NativeLibrary.TryLoad(libraryName, assembly, searchPath, out ptr))
         {
            return ptr;
         }

         // Zero here also defers to the runtime's default lookup.
         return IntPtr.Zero;
      }
   }
}
