#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Content.V1Beta2 {
  public static class ImportAPI
  {
    static readonly string __ServiceName = "content.v1beta2.ImportAPI";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ImportRequest> __Marshaller_content_v1beta2_ImportRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ImportRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ImportResponse> __Marshaller_content_v1beta2_ImportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ImportResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForImportRequest> __Marshaller_content_v1beta2_WaitForImportRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForImportRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForImportResponse> __Marshaller_content_v1beta2_WaitForImportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForImportResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ListImportersRequest> __Marshaller_content_v1beta2_ListImportersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ListImportersRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ListImportersResponse> __Marshaller_content_v1beta2_ListImportersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ListImportersResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.CancelRequest> __Marshaller_content_v1beta2_CancelRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.CancelRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.CancelResponse> __Marshaller_content_v1beta2_CancelResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.CancelResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForCancelRequest> __Marshaller_content_v1beta2_WaitForCancelRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForCancelRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForCancelResponse> __Marshaller_content_v1beta2_WaitForCancelResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForCancelResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.UpdateImporterRequest> __Marshaller_content_v1beta2_UpdateImporterRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.UpdateImporterRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.UpdateImporterResponse> __Marshaller_content_v1beta2_UpdateImporterResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.UpdateImporterResponse.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.ImportRequest, global::Content.V1Beta2.ImportResponse> __Method_Import = new grpc::Method<global::Content.V1Beta2.ImportRequest, global::Content.V1Beta2.ImportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Import",
        __Marshaller_content_v1beta2_ImportRequest,
        __Marshaller_content_v1beta2_ImportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.WaitForImportRequest, global::Content.V1Beta2.WaitForImportResponse> __Method_WaitForImport = new grpc::Method<global::Content.V1Beta2.WaitForImportRequest, global::Content.V1Beta2.WaitForImportResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "WaitForImport",
        __Marshaller_content_v1beta2_WaitForImportRequest,
        __Marshaller_content_v1beta2_WaitForImportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.ListImportersRequest, global::Content.V1Beta2.ListImportersResponse> __Method_ListImporters = new grpc::Method<global::Content.V1Beta2.ListImportersRequest, global::Content.V1Beta2.ListImportersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ListImporters",
        __Marshaller_content_v1beta2_ListImportersRequest,
        __Marshaller_content_v1beta2_ListImportersResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.CancelRequest, global::Content.V1Beta2.CancelResponse> __Method_Cancel = new grpc::Method<global::Content.V1Beta2.CancelRequest, global::Content.V1Beta2.CancelResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Cancel",
        __Marshaller_content_v1beta2_CancelRequest,
        __Marshaller_content_v1beta2_CancelResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.WaitForCancelRequest, global::Content.V1Beta2.WaitForCancelResponse> __Method_WaitForCancel = new grpc::Method<global::Content.V1Beta2.WaitForCancelRequest, global::Content.V1Beta2.WaitForCancelResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "WaitForCancel",
        __Marshaller_content_v1beta2_WaitForCancelRequest,
        __Marshaller_content_v1beta2_WaitForCancelResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.UpdateImporterRequest, global::Content.V1Beta2.UpdateImporterResponse> __Method_UpdateImporter = new grpc::Method<global::Content.V1Beta2.UpdateImporterRequest, global::Content.V1Beta2.UpdateImporterResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateImporter",
        __Marshaller_content_v1beta2_UpdateImporterRequest,
        __Marshaller_content_v1beta2_UpdateImporterResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::Content.V1Beta2.ImportApiReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for ImportAPI</summary>
    public class ImportAPIClient : grpc::ClientBase<ImportAPIClient>
    {
      /// <summary>Constructor for the client. Use <c>new ImportAPIClient(channel)</c> to create a client.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ImportAPIClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Constructor for the client. Use <c>new ImportAPIClient(callInvoker)</c> to create a client.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ImportAPIClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ImportAPIClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ImportAPIClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ImportResponse Import(global::Content.V1Beta2.ImportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Import(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ImportResponse Import(global::Content.V1Beta2.ImportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Import, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ImportResponse> ImportAsync(global::Content.V1Beta2.ImportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ImportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ImportResponse> ImportAsync(global::Content.V1Beta2.ImportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Import, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForImportResponse> WaitForImport(global::Content.V1Beta2.WaitForImportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WaitForImport(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForImportResponse> WaitForImport(global::Content.V1Beta2.WaitForImportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_WaitForImport, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ListImportersResponse ListImporters(global::Content.V1Beta2.ListImportersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ListImporters(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ListImportersResponse ListImporters(global::Content.V1Beta2.ListImportersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ListImporters, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ListImportersResponse> ListImportersAsync(global::Content.V1Beta2.ListImportersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ListImportersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ListImportersResponse> ListImportersAsync(global::Content.V1Beta2.ListImportersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ListImporters, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.CancelResponse Cancel(global::Content.V1Beta2.CancelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Cancel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.CancelResponse Cancel(global::Content.V1Beta2.CancelRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Cancel, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.CancelResponse> CancelAsync(global::Content.V1Beta2.CancelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CancelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.CancelResponse> CancelAsync(global::Content.V1Beta2.CancelRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Cancel, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForCancelResponse> WaitForCancel(global::Content.V1Beta2.WaitForCancelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WaitForCancel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForCancelResponse> WaitForCancel(global::Content.V1Beta2.WaitForCancelRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_WaitForCancel, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.UpdateImporterResponse UpdateImporter(global::Content.V1Beta2.UpdateImporterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateImporter(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.UpdateImporterResponse UpdateImporter(global::Content.V1Beta2.UpdateImporterRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateImporter, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.UpdateImporterResponse> UpdateImporterAsync(global::Content.V1Beta2.UpdateImporterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateImporterAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.UpdateImporterResponse> UpdateImporterAsync(global::Content.V1Beta2.UpdateImporterRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateImporter, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override ImportAPIClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ImportAPIClient(configuration);
      }
    }
  }
}
#endregion
