using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace Eltador.OpenExr
{
	#pragma warning disable CA5393

	internal static class ExrInterop
	{
		private const string LibraryName = "OpenEXRCore";

		/// <summary>
		/// Converts an error code to its default error message.
		/// </summary>
		/// <param name="errorCode"><para>Error code value to translate.</para></param>
		/// <returns><para>Const string of the error code</para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_default_error_message", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern sbyte* GetDefaultErrorMessage(ExrErrorCode errorCode);

		/// <summary>
		/// Converts an error code to its large string name.
		/// </summary>
		/// <param name="errorCode"><para>Error code value to translate.</para></param>
		/// <returns><para>Const string of the error code</para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_error_code_as_string", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern sbyte* GetErrorCodeAsString(ExrErrorCode errorCode);

		/// <summary>
		/// Get the library version.
		/// </summary>
		/// <remarks>
		/// 	<para>The calling program should ensure that the extra string points to at least 14 bytes
		/// 	of available space.</para>
		/// </remarks>
		/// <param name="major"><para>Output pointer to the major version that is currently linked. Can
		/// be <c>NULL</c>.</para></param>
		/// <param name="minor"><para>Output pointer to the minor version that is currently linked. Can
		/// be <c>NULL</c>.</para></param>
		/// <param name="patch"><para>Output pointer to the patch version that is currently linked. Can
		/// be <c>NULL</c>.</para></param>
		/// <param name="extra"><para>Output pointer to the extra (i.e. "dev" or some other vendor
		/// string). Can be <c>NULL</c>.</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_library_version", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void GetLibraryVersion(int* major, int* minor, int* patch, sbyte** extra);

		/// <summary>
		/// Set process wide maximum pixel width / height.
		/// </summary>
		/// <remarks>
		/// 	<para>In general, the exr_test_file_header() will do basic sanity checking of the passed
		/// 	file data, but for applications which accept arbitrary files, sometimes they want
		/// 	to improve the sanity checking by restricting the maximum pixel sizes that are
		/// 	allowed. Since this value is a global setting, it likely only needs to be set at
		/// 	the beginning of an application.</para>
		/// </remarks>
		/// <param name="width"><para>New width limit</para></param>
		/// <param name="height"><para>New height limit</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_set_default_maximum_image_size", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static extern void SetDefaultMaximumImageSize(int width, int height);

		/// <summary>
		/// Get the process wide maximum pixel width / height.
		/// </summary>
		/// <param name="width"><para>Output pointer to the width to write to. Can be <c>NULL</c></para></param>
		/// <param name="height"><para>Output pointer to the heigh to write to. Can be <c>NULL</c></para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_default_maximum_image_size", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void GetDefaultMaximumImageSize(int* width, int* height);

		/// <summary>
		/// Set process wide maximum tile width / height.
		/// </summary>
		/// <remarks>
		/// 	<para>This call is equivalent to the image size, but for the maximum tile
		/// 	dimensions. In addition, there is nothing stopping applications from having
		/// 	different max tile dimensions than whole-image dimensions. This is provided
		/// 	independent likely only for convenience.</para>
		/// </remarks>
		/// <param name="width"><para>New width limit</para></param>
		/// <param name="height"><para>New height limit</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_set_default_maximum_tile_size", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static extern void SetDefaultMaximumTileSize(int width, int height);

		/// <summary>
		/// Get the process wide maximum tile width / height.
		/// </summary>
		/// <param name="width"><para>Output pointer to the width to write to. Can be <c>NULL</c></para></param>
		/// <param name="height"><para>Output pointer to the heigh to write to. Can be <c>NULL</c></para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_default_maximum_tile_size", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void GetDefaultMaximumTileSize(int* width, int* height);

		/// <summary>
		/// Set the process wide default Zip-based compression level to be used for encoding.
		/// </summary>
		/// <remarks>
		/// 	<para>This configures the Zip library encoding method for writing new files. As this
		/// 	value is global for all files written with this library, it likely only needs
		/// 	to be set at the beginning of an application.</para>
		/// </remarks>
		/// <param name="level"><para>New level limit</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_set_default_zip_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static extern void SetDefaultZipCompressionLevel(int level);

		/// <summary>
		/// Get the process wide default Zip level.
		/// </summary>
		/// <param name="level"><para>Output pointer to the level to write to. Can be <c>NULL</c></para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_default_zip_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void GetDefaultZipCompressionLevel(int* level);

		/// <summary>
		/// Set the process wide default DWA quality level to be used for encoding.
		/// </summary>
		/// <remarks>
		/// 	<para>This configures the DWA library encoding method for writing new files. As this
		/// 	value is global for all files written with this library, it likely only needs
		/// 	to be set at the beginning of an application.</para>
		/// </remarks>
		/// <param name="quality"><para>New quality limit</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_set_default_dwa_compression_quality", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static extern void SetDefaultDwaCompressionQuality(float quality);

		/// <summary>
		/// Get the process wide default DWA quality level.
		/// </summary>
		/// <param name="quality"><para>Output pointer to the quality level to write to. Can be <c>NULL</c></para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_default_dwa_compression_quality", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void GetDefaultDwaCompressionQuality(float* quality);
		[DllImport("OpenEXRCore", EntryPoint = "exr_set_default_memory_routines", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern void SetDefaultMemoryRoutines(delegate* unmanaged[Cdecl]<nuint, void*> allocFunc, delegate* unmanaged[Cdecl]<void*, void> freeFunc);

		/// <summary>
		/// Write the context information to the specified stream to aid in debugging.
		/// </summary>
		/// <param name="context"><para>Context to write information about</para></param>
		/// <param name="verbose"><para>Whether to write verbose information</para></param>
		[DllImport("OpenEXRCore", EntryPoint = "exr_print_context_info", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode PrintContextInfo(ExrContext* context, int verbose);

		///<summary>
		/// This will open the file, validate the initial header data and part headers, read the attributes,
		/// and close it. It does not validate the file in terms of checking if the offset table data read
		/// is complete or valid.
		/// 
		/// Since it doesn't load and check the whole offset table, this check only uses a small
		/// amount of memory and is thus quite efficient to check quickly for a valid OpenEXR file.
		///</summary>
		/// <remarks>
		/// 	<para>Conversely, if the state returned here is successful, it doesn't mean that
		/// 	the file will be completely successfully parseable, but it will have resolved at
		/// 	least to the point of knowing the attributes and where they are in the file.</para>
		/// 	<para>This means that if the offset tables are corrupt, it *could* return <c>0</c> as
		/// 	a success, but then calls to read data may fail.</para>
		/// 	<para>This can be called w/ <c>NULL</c> for the context_init structure and it will use
		/// 	the default routines for memory management (malloc/free).</para>
		/// </remarks>
		/// <param name="fileName">
		/// <para>Filename to read from.</para>
		/// <para>This should be the native type on the platform being compiled to</para>
		/// <para>(i.e. utf-8 on posix and other unix-based platforms, utf-16 on
		/// Windows).</para>
		/// <para>If built with UNICODE (or _UNICODE), this indicates that the path is
		/// native Windows UTF-16 as used by the Windows API widechar APIs.</para>
		/// <para>Note that <c>char</c> is <c>unsigned</c> on most platforms currently, so please
		/// note the cast seen below for posix platforms</para>
		/// </param>
		/// <param name="contextData">
		/// <para>Context data for things such as memory allocation and error function</para>
		/// <para>overrides, can be <c>NULL</c></para>
		/// </param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_test_file_header", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode TestFileHeader(sbyte* fileName, ExrContextInitializer* contextData);

		///<summary>
		/// Clean up and close the active context.
		///</summary>
		/// <remarks>
		/// 	<para>This will free any memory allocated by the context in management of the
		/// 	pointers returned by calls as well as cleaning up any file handles or streams
		/// 	tracked by this context.</para>
		/// 	<para>It will also nullify any pointers set by prior calls for deallocated
		/// 	attributes or other metadata.</para>
		/// </remarks>
		/// <param name="context"><para>Pointer to a context, will null to <c>NULL</c> on success</para></param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_finish", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode Finish(ExrContext** context);

		///<summary>
		/// Create a context reading from the specific file. This will call the
		/// default test file routine which sanity checks the file header and
		/// part headers as well as attribute size checks, then reads the whole
		/// offset table.
		///</summary>
		/// <remarks>
		/// 	<para>
		/// 	If no error is returned, you need to call exr_finish(&amp;context) in
		/// 	order to free the returned exr_context_t resources.
		/// 	</para>
		/// 	<para>
		/// 	NB: The semantics of this function changed slightly in OpenEXR v2.3
		/// 	to match the file test for more robust loading. If you need a less strict
		/// 	loader you can write one with the lower level API calls.
		/// 	</para>
		/// </remarks>
		/// <param name="context"><para>On success, context will contain ref to opened file</para></param>
		/// <param name="fileName">
		/// <para>Filename to read from.</para>
		/// <para>This should be the native type on the platform being compiled to</para>
		/// <para>(i.e. utf-8 on posix and other unix-based platforms, utf-16 on
		/// Windows).</para>
		/// <para>If built with UNICODE (or _UNICODE), this indicates that the path is
		/// native Windows UTF-16 as used by the Windows API widechar APIs.</para>
		/// <para>Note that <c>char</c> is <c>unsigned</c> on most platforms currently, so please
		/// note the cast seen below for posix platforms.</para>
		/// </param>
		/// <param name="contextData">
		/// <para>Context data for things such as memory allocation and error function</para>
		/// <para>overrides, can be <c>NULL</c></para>
		/// </param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_start_read", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode StartRead(ExrContext** context, sbyte* fileName, ExrContextInitializer* contextData);

		///<summary>
		/// Start writing to a file. If successful, you will pass the pointer to the
		/// context object to any API needing a context (i.e. most of them).
		///</summary>
		/// <remarks>
		/// 	<para>NB: The non-ctxdata version of this is usually only suitable
		/// 	for prototyping.</para>
		/// 	<para>WARNING: If this returns an error, the input pointer may have been
		/// 	*replaced* with a new value!</para>
		/// </remarks>
		/// <param name="context"><para>On success, context will contain ref to opened file</para></param>
		/// <param name="fileName">
		/// <para>Filename to read from.</para>
		/// <para>This should be the native type on the platform being compiled to</para>
		/// <para>(i.e. utf-8 on posix and other unix-based platforms, utf-16 on
		/// Windows).</para>
		/// <para>If built with UNICODE (or _UNICODE), this indicates that the path is
		/// native Windows UTF-16 as used by the Windows API widechar APIs.</para>
		/// <para>Note that <c>char</c> is <c>unsigned</c> on most platforms currently, so please
		/// note the cast seen below for posix platforms.</para>
		/// </param>
		/// <param name="writeMode"><para>Mode for writing such as <c>EXR_WRITE_FILE_DIRECTLY</c>
		/// or <c>EXR_INTERMEDIATE_TEMP_FILE</c></para></param>
		/// <param name="contextData">
		/// <para>Context data for things such as specific memory</para>
		/// <para>allocation and error function routines, can be <c>NULL</c></para>
		/// </param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_start_write", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode StartWrite(ExrContext** context, sbyte* fileName, ExrDefaultWriteMode writeMode, ExrContextInitializer* contextData);

		///<summary>
		/// This acts like exr_start_write by opening the file and reading the existing header,
		/// initializes it for editing it (header in memory and *not* written out), and maintains all
		/// other attributes by preserving their data being read by the parser.
		///</summary>
		/// <remarks>
		/// 	<para>The intent of this function is to aid in tools which need to add
		/// 	an attribute of data for something like viewers. i.e. This is
		/// 	*NOT* a mechanism to update the pixels in an image. (If that's
		/// 	what you need, you instead do a normal exr_start_write then do
		/// 	something like copy the offset tables within a special file
		/// 	write comment to disable the running default, then copy the
		/// 	data needed from there into your new file, write the new
		/// 	header, and bulk blit the pixel data chunks yourself).</para>
		/// 	<para>To use, open the file and update whatever attributes you
		/// 	need like normal, then write out the header via
		/// 	exr_write_header. This function *simply* checks that the
		/// 	output stream remains completely compatible at the raw
		/// 	chunk level with the old file and will switch on the
		/// 	EXR_WRITE_MODE_FILE_DIRECTLY mode after that point (unless
		/// 	you do the EXR_WRITE_MODE_FILE_FIXED dance yourself).</para>
		/// 	<para>This is not generally recommended unless you are in a
		/// 	tight loop, but can occasionally be useful to add some
		/// 	additional data where it is known there is space in
		/// 	the data destination.</para>
		/// 	<para>NB: If the output file causes chunks to overlap (or over
		/// 	write the offset tables), this definitely will cause
		/// 	corruption of the file.</para>
		/// 	<para>Only use this if you know exactly what you are doing.</para>
		/// 	<para>WARNING: If this returns an error, the input pointer may have been
		/// 	*replaced* with a new value!</para>
		/// </remarks>
		/// <param name="context"><para>On success, context will contain ref to opened file</para></param>
		/// <param name="fileName">
		/// <para>Filename to read from.</para>
		/// <para>This should be the native type on the platform being compiled to</para>
		/// <para>(i.e. utf-8 on posix and other unix-based platforms, utf-16 on
		/// Windows).</para>
		/// <para>If built with UNICODE (or _UNICODE), this indicates that the path is
		/// native Windows UTF-16 as used by the Windows API widechar APIs.</para>
		/// <para>Note that <c>char</c> is <c>unsigned</c> on most platforms currently, so please
		/// note the cast seen below for posix platforms.</para>
		/// </param>
		/// <param name="contextData">
		/// <para>Context data for things such as memory allocation and error function</para>
		/// <para>overrides, can be <c>NULL</c></para>
		/// </param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_start_inplace_header_update", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode StartInPlaceHeaderUpdate(ExrContext** context, sbyte* fileName, ExrContextInitializer* contextData);

		///<summary>
		/// Retrieve the passed file name for the given context of reading / writing.
		///</summary>
		/// <param name="context"><para>The context being queried</para></param>
		/// <param name="name"><para>Output parameter to the file name. Will be <c>NULL</c> if not set.</para></param>
		/// <returns><para>Error code or <c>EXR_ERR_SUCCESS</c></para></returns>
		[DllImport("OpenEXRCore", EntryPoint = "exr_get_file_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetFileName(ExrContext* context, sbyte** name);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_user_data", CallingConvention=CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetUserData(ExrContext* context, void** userData);

		[DllImport("OpenEXRCore", EntryPoint = "exr_register_attr_type_handler", CallingConvention=CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode RegisterAttributeTypeHandler(ExrContext* context, sbyte* type, delegate* unmanaged[Cdecl]<ExrContext*, void*, int, int*, void**, int> unpackFuncPtr, delegate* unmanaged[Cdecl]<ExrContext*, void*, int, int*, void*, int> packFuncPtr, delegate* unmanaged[Cdecl]<ExrContext*, void*, int, void> destroyUnpackedFuncPtr);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_longname_support", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetLongNameSupport(ExrContext* context, bool enabled);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_header", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteHeader(ExrContext* context);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_count", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetPartCount(ExrContext* context, int* partCount);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetPartName(ExrContext* context, int partIndex, sbyte** partName);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_storage", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetStorage(ExrContext* context, int partIndex, ExrStorage* storage);

		[DllImport("OpenEXRCore", EntryPoint = "exr_add_part", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode AddPart(ExrContext* context, sbyte* partName, ExrStorage type, int* newIndex);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_tile_levels", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetTileLevels(ExrContext* context, int partIndex, int* levelsX, int* levelsY);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_tile_sizes", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetTileSizes(ExrContext* context, int partIndex, int levelX, int levelY, int* tileWidth, int* tileHeight);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_level_sizes", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetLevelSizes(ExrContext* context, int partIndex, int levelX, int levelY, int* levelWidth, int* levelHeight);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_chunk_count", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetChunkCount(ExrContext* context, int partIndex, int* chunkCount);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_scanlines_per_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetScanLinesPerChunk(ExrContext* context, int partIndex, int* scanLines);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_chunk_unpacked_size", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetChunkUnpackedSize(ExrContext* context, int partIndex, ulong* unpackedSize);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_zip_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetZipCompressionLevel(ExrContext* context, int partIndex, int* level);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_zip_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetZipCompressionLevel(ExrContext* context, int partIndex, int level);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_dwa_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetDwaCompressionLevel(ExrContext* context, int partIndex, float* level);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_dwa_compression_level", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetDwaCompressionLevel(ExrContext* context, int partIndex, float level);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_attribute_count", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeCount(ExrContext* context, int partIndex, int* count);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_attribute_by_index", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeByIndex(ExrContext* context, int partIndex, ExrAttributeListAccessMode mode, int index, ExrAttributeDescriptor** attribute);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_attribute_by_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeByName(ExrContext* context, int partIndex, sbyte* name, ExrAttributeDescriptor** attribute);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_attribute_list", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeList(ExrContext* context, int partIndex, ExrAttributeListAccessMode mode, int* count, ExrAttributeDescriptor** attributes);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_declare_by_type", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DeclareAttributeByType(ExrContext* context, int partIndex, sbyte* name, sbyte* type, ExrAttributeDescriptor** attribute);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_declare", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DeclareAttribute(ExrContext* context, int partIndex, sbyte* name, ExrAttributeType type, ExrAttributeDescriptor** attribute);

		[DllImport("OpenEXRCore", EntryPoint = "exr_initialize_required_attr", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode InitializeRequiredAttributes(ExrContext* context, int partIndex, ExrAttributeBox2i* displayWindow, ExrAttributeBox2i* dataWindow, float pixelAspectRatio, ExrAttributeVector2f* screenWindowCenter, float screenWindowWidth, ExrLineOrder lineOrder, ExrCompression compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_initialize_required_attr_simple", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode InitializeRequiredAttributes(ExrContext* context, int partIndex, int width, int height, ExrCompression compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_copy_unset_attributes", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode CopyUnsetAttributes(ExrContext* context, int partIndex, ExrContext* sourceContext, int sourcePartIndex);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_channels", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetChannels(ExrContext* context, int partIndex, ExrAttributeChannelList** channels);

		[DllImport("OpenEXRCore", EntryPoint = "exr_add_channel", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode AddChannel(ExrContext* context, int partIndex, sbyte* name, ExrPixelType pixelType, ExrPerceptualTreatment perceptualTreatment, int width, int height);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_channels", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetChannels(ExrContext* context, int partIndex, ExrAttributeChannelList* channels);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_compression", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetCompression(ExrContext* context, int partIndex, ExrCompression* compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_compression", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetCompression(ExrContext* context, int partIndex, ExrCompression compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_data_window", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetDataWindow(ExrContext* context, int partIndex, ExrAttributeBox2i* dataWindow);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_data_window", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetDataWindow(ExrContext* context, int partIndex, ExrAttributeBox2i* dataWindow);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_display_window", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetDisplayWindow(ExrContext* context, int partIndex, ExrAttributeBox2i* displayWindow);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_display_window", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetDisplayWindow(ExrContext* context, int partIndex, ExrAttributeBox2i* displayWindow);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_lineorder", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetLineOrder(ExrContext* context, int partIndex, ExrLineOrder* lineOrder);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_lineorder", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetLineOrder(ExrContext* context, int partIndex, ExrLineOrder lineOrder);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_pixel_aspect_ratio", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetPixelAspectRatio(ExrContext* context, int partIndex, float* pixelAspectRatio);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_pixel_aspect_ratio", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetPixelAspectRatio(ExrContext* context, int partIndex, float pixelAspectRatio);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_screen_window_center", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetScreenWindowCenter(ExrContext* context, int partIndex, ExrAttributeVector2f* windowCenter);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_screen_window_center", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetScreenWindowCenter(ExrContext* context, int partIndex, ExrAttributeVector2f* windowCenter);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_screen_window_width", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetScreenWindowWidth(ExrContext* context, int partIndex, float* windowWidth);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_screen_window_width", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetScreenWindowWidth(ExrContext* context, int partIndex, float windowWidth);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_tile_descriptor", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetTileDescriptor(ExrContext* context, int partIndex, uint* width, uint* height, ExrTileLevelMode* levelMode, ExrTileRoundMode* roundMode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_tile_descriptor", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetTileDescriptor(ExrContext* context, int partIndex, uint width, uint height, ExrTileLevelMode levelMode, ExrTileRoundMode roundMode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetPartName(ExrContext* context, int partIndex, sbyte* partName);

		[DllImport("OpenEXRCore", EntryPoint = "exr_get_version", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetVersion(ExrContext* context, int partIndex, int* version);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_version", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetVersion(ExrContext* context, int partIndex, int version);

		[DllImport("OpenEXRCore", EntryPoint = "exr_set_chunk_count", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetChunkCount(ExrContext* context, int partIndex, int chunkCount);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_box2i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeBox2i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeBox2i* box);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_box2i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeBox2i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeBox2i* box);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_box2f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeBox2f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeBox2f* box);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_box2f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeBox2f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeBox2f* box);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_channels", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeChannels(ExrContext* context, int partIndex, sbyte* name, ExrAttributeChannelList** channels);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_channels", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeChannels(ExrContext* context, int partIndex, sbyte* name, ExrAttributeChannelList* channels);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_chromaticities", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeChromaticities(ExrContext* context, int partIndex, sbyte* name, ExrAttributeChromaticities* chromaticities);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_chromaticities", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeChromaticities(ExrContext* context, int partIndex, sbyte* name, ExrAttributeChromaticities* chromaticities);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_compression", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeCompression(ExrContext* context, int partIndex, sbyte* name, ExrCompression* compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_compression", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeCompression(ExrContext* context, int partIndex, sbyte* name, ExrCompression compression);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_double", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeDouble(ExrContext* context, int partIndex, sbyte* name, double* value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_double", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeDouble(ExrContext* context, int partIndex, sbyte* name, double value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_envmap", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeEnvMap(ExrContext* context, int partIndex, sbyte* name, ExrEnvMap* envMap);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_envmap", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeEnvMap(ExrContext* context, int partIndex, sbyte* name, ExrEnvMap envMap);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_float", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeFloat(ExrContext* context, int partIndex, sbyte* name, float* value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_float", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeFloat(ExrContext* context, int partIndex, sbyte* name, float value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_float_vector", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeFloatVector(ExrContext* context, int partIndex, sbyte* name, int* size, float** values);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_float_vector", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeFloatVector(ExrContext* context, int partIndex, sbyte* name, int size, float* values);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_int", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeInt(ExrContext* context, int partIndex, sbyte* name, int* value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_int", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeInt(ExrContext* context, int partIndex, sbyte* name, int value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_keycode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeKeyCode(ExrContext* context, int partIndex, sbyte* name, ExrAttributeKeyCode* keyCode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_keycode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeKeyCode(ExrContext* context, int partIndex, sbyte* name, ExrAttributeKeyCode* keyCode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_lineorder", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeLineOrder(ExrContext* context, int partIndex, sbyte* name, ExrLineOrder* lineOrder);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_lineorder", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeLineOrder(ExrContext* context, int partIndex, sbyte* name, ExrLineOrder lineOrder);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_m33f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeMatrix3x3f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix3x3f* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_m33f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeMatrix3x3f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix3x3f* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_m33d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeMatrix3x3d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix3x3d* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_m33d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeMatrix3x3d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix3x3d* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_m44f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeMatrix4x4f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix4x4f* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_m44f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeMatrix4x4f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix4x4f* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_m44d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeMatrix4x4d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix4x4d* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_m44d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeMatrix4x4d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeMatrix4x4d* matrix);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_preview", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributePreview(ExrContext* context, int partIndex, sbyte* name, ExrAttributePreview* preview);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_preview", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributePreview(ExrContext* context, int partIndex, sbyte* name, ExrAttributePreview* preview);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_rational", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeRational(ExrContext* context, int partIndex, sbyte* name, ExrAttributeRational* rational);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_rational", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeRational(ExrContext* context, int partIndex, sbyte* name, ExrAttributeRational* rational);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_string", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeString(ExrContext* context, int partIndex, sbyte* name, int* length, sbyte** value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_string", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeString(ExrContext* context, int partIndex, sbyte* name, sbyte* value);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_string_vector", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeStringVector(ExrContext* context, int partIndex, sbyte* name, int* size, sbyte** strings);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_string_vector", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeStringVector(ExrContext* context, int partIndex, sbyte* name, int size, sbyte** strings);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_tiledesc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeTileDescriptor(ExrContext* context, int partIndex, sbyte* name, ExrAttributeTileDescriptor* tileDescriptor);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_tiledesc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeTileDescriptor(ExrContext* context, int partIndex, sbyte* name, ExrAttributeTileDescriptor* tileDescriptor);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_timecode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeTimeCode(ExrContext* context, int partIndex, sbyte* name, ExrAttributeTimeCode* timeCode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_timecode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeTimeCode(ExrContext* context, int partIndex, sbyte* name, ExrAttributeTimeCode* timeCode);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v2i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector2i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2i* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v2i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector2i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2i* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v2f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector2f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2f* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v2f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector2f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2f* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v2d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector2d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2d* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v2d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector2d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector2d* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v3i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector3i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3i* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v3i", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector3i(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3i* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v3f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector3f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3f* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v3f", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector3f(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3f* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_v3d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeVector3d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3d* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_v3d", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeVector3d(ExrContext* context, int partIndex, sbyte* name, ExrAttributeVector3d* vector);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_get_user", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode GetAttributeUser(ExrContext* context, int partIndex, sbyte* name, sbyte** type, int* size, void** data);

		[DllImport("OpenEXRCore", EntryPoint = "exr_attr_set_user", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode SetAttributeUser(ExrContext* context, int partIndex, sbyte* name, sbyte* type, int size, void* data);

		[DllImport("OpenEXRCore", EntryPoint = "exr_read_scanline_chunk_info", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode ReadScanLineChunkInfo(ExrContext* context, int partIndex, int y, ExrChunkInfo* chunkInfo);

		[DllImport("OpenEXRCore", EntryPoint = "exr_read_tile_chunk_info", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode ReadTileChunkInfo(ExrContext* context, int partIndex, int tileX, int tileY, int levelX, int levelY, ExrChunkInfo* chunkInfo);

		[DllImport("OpenEXRCore", EntryPoint = "exr_read_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode ReadChunk(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, void* packedData);

		[DllImport("OpenEXRCore", EntryPoint = "exr_read_deep_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode ReadDeepChunk(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, void* packedData, void* sampleData);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_scanline_chunk_info", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteScanLineChunkInfo(ExrContext* context, int partIndex, int y, ExrChunkInfo* chunkInfo);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_tile_chunk_info", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteTileChunkInfo(ExrContext* context, int partIndex, int tileX, int tileY, int levelX, int levelY, ExrChunkInfo* chunkInfo);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_scanline_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteScanLineChunk(ExrContext* context, int partIndex, int y, void* packedData, ulong packedSize);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_deep_scanline_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteDeepScanLineChunk(ExrContext* context, int partIndex, int y, void* packedData, ulong packedSize, ulong unpackedSize, void* sampleData, ulong sampleDataSize);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_tile_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteTileChunk(ExrContext* context, int partIndex, int tileX, int tileY, int levelX, int levelY, void* packedData, ulong packedSize);

		[DllImport("OpenEXRCore", EntryPoint = "exr_write_deep_tile_chunk", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode WriteDeepTileChunk(ExrContext* context, int partIndex, int tileX, int tileY, int levelX, int levelY, void* packedData, ulong packedSize, ulong unpackedSize, void* sampleData, ulong sampleDataSize);

		[DllImport("OpenEXRCore", EntryPoint = "exr_decoding_initialize", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DecodingInitialize(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, ExrDecodePipeline* decodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_decoding_choose_default_routines", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DecodingChooseDefaultRoutines(ExrContext* context, int partIndex, ExrDecodePipeline* decodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_decoding_update", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DecodingUpdate(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, ExrDecodePipeline* decodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_decoding_run", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DecodingRun(ExrContext* context, int partIndex, ExrDecodePipeline* decodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_decoding_destroy", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode DecodingDestroy(ExrContext* context, ExrDecodePipeline* decodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_encoding_initialize", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode EncodingInitialize(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, ExrEncodePipeline* encodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_encoding_choose_default_routines", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode EncodingChooseDefaultRoutines(ExrContext* context, int partIndex, ExrEncodePipeline* encodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_encoding_update", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode EncodingUpdate(ExrContext* context, int partIndex, ExrChunkInfo* chunkInfo, ExrEncodePipeline* encodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_encoding_run", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode EncodingRun(ExrContext* context, int partIndex, ExrEncodePipeline* encodePipeline);

		[DllImport("OpenEXRCore", EntryPoint = "exr_encoding_destroy", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false)]
		public static unsafe extern ExrErrorCode EncodingDestroy(ExrContext* context, ExrEncodePipeline* encodePipeline);

		static ExrInterop()
		{
			// Register private native dependencies
			var resolver = ExrLibrary.CreateDependencyResolver();
			var assembly = typeof(ExrInterop).Assembly;
			resolver.Register(assembly);
		}
	}

	#pragma warning restore CA5393
}
