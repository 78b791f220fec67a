/*
 * Wraps a remote gRPC service named content.v1beta2.ApplicationStateAPI in a typed client. Two
 * shared helpers turn protobuf messages into bytes and back, choosing a buffer-based or a
 * byte-array path for each message type. Twenty marshallers bind those helpers to each request and
 * response type. Ten method descriptors pair the marshallers with a method name and a call type:
 * nine unary and one server-streaming. ApplicationStateAPIClient exposes each method through
 * overloads that build CallOptions and hand the descriptor to the CallInvoker, while the static
 * setup is created once and shared by every client instance.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Content.V1Beta2 {
  /// <summary>
  /// Static holder for the service's wire setup. Its fields are created once, when the type is
  /// first used, and are read-only afterwards, so every client instance refers to the same
  /// marshallers and descriptors.
  /// </summary>
  public static class ApplicationStateAPI
  {
    /// <summary>
    /// Prefix of every call path. gRPC addresses a method as /{service}/{method}, so a
    /// GetApplicationState call goes to /content.v1beta2.ApplicationStateAPI/GetApplicationState.
    /// This string must match the service's full protobuf name on the server exactly, or every call
    /// fails with an unimplemented status.
    /// </summary>
    static readonly string __ServiceName = "content.v1beta2.ApplicationStateAPI";

    /// <summary>
    /// Serializer shared by every marshaller in this class. It takes the message as the non-generic
    /// IMessage, so one delegate serves all twenty marshallers. It must end by completing the
    /// context exactly once, in one of the two forms below.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Messages that implement IBufferMessage can be written straight into a buffer supplied by
      // gRPC, with no temporary byte array; any other message takes the fallback at the end.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The length is announced before the buffer writer is requested, so the context can size
        // its buffer once rather than copy it as it grows. CalculateSize walks the message to get
        // its encoded byte count.
        context.SetPayloadLength(message.CalculateSize());
        // WriteTo encodes the message directly into the writer obtained from the context, so the
        // bytes land in the outgoing payload without an intermediate array.
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // The parameterless Complete marks what was written to the buffer writer as the whole
        // payload. The return that follows keeps the byte-array Complete below from also running,
        // since the context is completed only once.
        context.Complete();
        return;
      }
      // Fallback for messages without IBufferMessage: ToByteArray encodes the message into a new
      // array sized to it, and Complete(byte[]) hands that array over as the payload in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Per-type cache for the IBufferMessage test. Each closed type, such as
    /// __Helper_MessageCache&lt;ReconnectResponse&gt;, has its own static field computed on first
    /// access. The reflection check therefore runs once per message type rather than on every
    /// received message.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage. GetTypeInfo and IsAssignableFrom make the interface
      /// check through reflection, which is why the result is stored instead of being recomputed
      /// for each call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Deserializer used by every marshaller's lambda. The constraint lets the matching parser
    /// return the concrete message type T, and the cached flag picks how the received payload is
    /// read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // The branch tests the cached static flag rather than an instance, because no message exists
      // yet at this point; only the type T is known.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Buffer-capable messages parse from a ReadOnlySequence view over the received payload,
        // which may span several segments, without first gathering it into one array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Other messages need a single contiguous array, so PayloadAsNewBuffer copies the payload
      // into a newly allocated byte array before parsing.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Each request and response type gets one marshaller, which pairs the shared serializer with a
    /// lambda that fixes that type's Parser. These fields must stay above the method descriptors:
    /// static field initializers run in textual order, so a descriptor placed before its marshaller
    /// would capture null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForStateChangeRequest> __Marshaller_content_v1beta2_WaitForStateChangeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForStateChangeRequest.Parser));
    /// <summary>
    /// On the client side, response marshallers are used to parse replies and request marshallers
    /// to encode outgoing calls. Both directions are still supplied, because Marshallers.Create
    /// takes a serializer and a deserializer together.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.WaitForStateChangeResponse> __Marshaller_content_v1beta2_WaitForStateChangeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.WaitForStateChangeResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.GetApplicationStateRequest> __Marshaller_content_v1beta2_GetApplicationStateRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.GetApplicationStateRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.GetApplicationStateResponse> __Marshaller_content_v1beta2_GetApplicationStateResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.GetApplicationStateResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ReconnectRequest> __Marshaller_content_v1beta2_ReconnectRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ReconnectRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ReconnectResponse> __Marshaller_content_v1beta2_ReconnectResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ReconnectResponse.Parser));
    /// <summary>
    /// Every pair here follows one pattern, and only the message type and its Parser differ. Adding
    /// a service method therefore means adding one request and one response marshaller in this
    /// form.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.CheckForUpdateRequest> __Marshaller_content_v1beta2_CheckForUpdateRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.CheckForUpdateRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.CheckForUpdateResponse> __Marshaller_content_v1beta2_CheckForUpdateResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.CheckForUpdateResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.PerformUpdateRequest> __Marshaller_content_v1beta2_PerformUpdateRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.PerformUpdateRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.PerformUpdateResponse> __Marshaller_content_v1beta2_PerformUpdateResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.PerformUpdateResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ChangeWorkingDirectoryRequest> __Marshaller_content_v1beta2_ChangeWorkingDirectoryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ChangeWorkingDirectoryRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.ChangeWorkingDirectoryResponse> __Marshaller_content_v1beta2_ChangeWorkingDirectoryResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.ChangeWorkingDirectoryResponse.Parser));
    /// <summary>
    /// The lambda captures nothing but the static Parser, so a marshaller holds no per-call state
    /// and can be reused across concurrent calls on the same client.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.SetProxyRequest> __Marshaller_content_v1beta2_SetProxyRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.SetProxyRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.SetProxyResponse> __Marshaller_content_v1beta2_SetProxyResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.SetProxyResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.OpenResourceRequest> __Marshaller_content_v1beta2_OpenResourceRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.OpenResourceRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.OpenResourceResponse> __Marshaller_content_v1beta2_OpenResourceResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.OpenResourceResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.OpenSelectionDialogRequest> __Marshaller_content_v1beta2_OpenSelectionDialogRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.OpenSelectionDialogRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.OpenSelectionDialogResponse> __Marshaller_content_v1beta2_OpenSelectionDialogResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.OpenSelectionDialogResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.SetOnlineStatusRequest> __Marshaller_content_v1beta2_SetOnlineStatusRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.SetOnlineStatusRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Content.V1Beta2.SetOnlineStatusResponse> __Marshaller_content_v1beta2_SetOnlineStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Content.V1Beta2.SetOnlineStatusResponse.Parser));

    /// <summary>
    /// Descriptor for the only server-streaming method: one request goes out, and the server may
    /// send back any number of WaitForStateChangeResponse messages. The name string must match the
    /// method name on the server, and together with the service name it forms the call path.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.WaitForStateChangeRequest, global::Content.V1Beta2.WaitForStateChangeResponse> __Method_WaitForStateChange = new grpc::Method<global::Content.V1Beta2.WaitForStateChangeRequest, global::Content.V1Beta2.WaitForStateChangeResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "WaitForStateChange",
        __Marshaller_content_v1beta2_WaitForStateChangeRequest,
        __Marshaller_content_v1beta2_WaitForStateChangeResponse);

    /// <summary>
    /// Unary descriptor: exactly one request and one response. The blocking and async
    /// GetApplicationState client methods both pass this same object to the invoker, so a change
    /// here affects both.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.GetApplicationStateRequest, global::Content.V1Beta2.GetApplicationStateResponse> __Method_GetApplicationState = new grpc::Method<global::Content.V1Beta2.GetApplicationStateRequest, global::Content.V1Beta2.GetApplicationStateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetApplicationState",
        __Marshaller_content_v1beta2_GetApplicationStateRequest,
        __Marshaller_content_v1beta2_GetApplicationStateResponse);

    /// <summary>
    /// This descriptor and each one after it is declared Unary. Only the name string and the
    /// message types change from one descriptor to the next.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.ReconnectRequest, global::Content.V1Beta2.ReconnectResponse> __Method_Reconnect = new grpc::Method<global::Content.V1Beta2.ReconnectRequest, global::Content.V1Beta2.ReconnectResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Reconnect",
        __Marshaller_content_v1beta2_ReconnectRequest,
        __Marshaller_content_v1beta2_ReconnectResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.CheckForUpdateRequest, global::Content.V1Beta2.CheckForUpdateResponse> __Method_CheckForUpdate = new grpc::Method<global::Content.V1Beta2.CheckForUpdateRequest, global::Content.V1Beta2.CheckForUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CheckForUpdate",
        __Marshaller_content_v1beta2_CheckForUpdateRequest,
        __Marshaller_content_v1beta2_CheckForUpdateResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.PerformUpdateRequest, global::Content.V1Beta2.PerformUpdateResponse> __Method_PerformUpdate = new grpc::Method<global::Content.V1Beta2.PerformUpdateRequest, global::Content.V1Beta2.PerformUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PerformUpdate",
        __Marshaller_content_v1beta2_PerformUpdateRequest,
        __Marshaller_content_v1beta2_PerformUpdateResponse);

    /// <summary>
    /// The name string is sent on the wire exactly as written. Renaming the C# field changes
    /// nothing remotely, but editing the string changes the path the server has to recognise.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.ChangeWorkingDirectoryRequest, global::Content.V1Beta2.ChangeWorkingDirectoryResponse> __Method_ChangeWorkingDirectory = new grpc::Method<global::Content.V1Beta2.ChangeWorkingDirectoryRequest, global::Content.V1Beta2.ChangeWorkingDirectoryResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ChangeWorkingDirectory",
        __Marshaller_content_v1beta2_ChangeWorkingDirectoryRequest,
        __Marshaller_content_v1beta2_ChangeWorkingDirectoryResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.SetProxyRequest, global::Content.V1Beta2.SetProxyResponse> __Method_SetProxy = new grpc::Method<global::Content.V1Beta2.SetProxyRequest, global::Content.V1Beta2.SetProxyResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetProxy",
        __Marshaller_content_v1beta2_SetProxyRequest,
        __Marshaller_content_v1beta2_SetProxyResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.OpenResourceRequest, global::Content.V1Beta2.OpenResourceResponse> __Method_OpenResource = new grpc::Method<global::Content.V1Beta2.OpenResourceRequest, global::Content.V1Beta2.OpenResourceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "OpenResource",
        __Marshaller_content_v1beta2_OpenResourceRequest,
        __Marshaller_content_v1beta2_OpenResourceResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.OpenSelectionDialogRequest, global::Content.V1Beta2.OpenSelectionDialogResponse> __Method_OpenSelectionDialog = new grpc::Method<global::Content.V1Beta2.OpenSelectionDialogRequest, global::Content.V1Beta2.OpenSelectionDialogResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "OpenSelectionDialog",
        __Marshaller_content_v1beta2_OpenSelectionDialogRequest,
        __Marshaller_content_v1beta2_OpenSelectionDialogResponse);

    /// <summary>
    /// Last descriptor. Any new descriptor added after it must still come after its own
    /// marshallers, because of the initialization order noted above.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Content.V1Beta2.SetOnlineStatusRequest, global::Content.V1Beta2.SetOnlineStatusResponse> __Method_SetOnlineStatus = new grpc::Method<global::Content.V1Beta2.SetOnlineStatusRequest, global::Content.V1Beta2.SetOnlineStatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOnlineStatus",
        __Marshaller_content_v1beta2_SetOnlineStatusRequest,
        __Marshaller_content_v1beta2_SetOnlineStatusResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Protobuf reflection descriptor for this service, taken as the first service of the file
      // descriptor held by ApplicationStateApiReflection. The index assumes this service is the
      // first one declared in its proto file.
      get { return global::Content.V1Beta2.ApplicationStateApiReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for ApplicationStateAPI</summary>
    public class ApplicationStateAPIClient : grpc::ClientBase<ApplicationStateAPIClient>
    {
      /// <summary>Creates a new client for ApplicationStateAPI</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ApplicationStateAPIClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ApplicationStateAPI that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ApplicationStateAPIClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ApplicationStateAPIClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ApplicationStateAPIClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Convenience overload that gathers the optional headers, deadline and cancellation token
      /// into a CallOptions and defers to the overload that takes CallOptions. Passing nothing
      /// means no extra metadata, no deadline and a token that never cancels, so the stream stays
      /// open until the server ends it or the call is disposed.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForStateChangeResponse> WaitForStateChange(global::Content.V1Beta2.WaitForStateChangeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The CallOptions constructor takes these three values in this order. Both overloads are
        // virtual, so a test double can override either one; overriding the CallOptions form
        // covers calls made through both.
        return WaitForStateChange(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Content.V1Beta2.WaitForStateChangeResponse> WaitForStateChange(global::Content.V1Beta2.WaitForStateChangeRequest request, grpc::CallOptions options)
      {
        // The null argument is the host, which leaves the target of the channel or invoker in
        // effect. The returned call is live: the caller reads replies from its ResponseStream with
        // MoveNext and should dispose the call when done to release the stream.
        return CallInvoker.AsyncServerStreamingCall(__Method_WaitForStateChange, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.GetApplicationStateResponse GetApplicationState(global::Content.V1Beta2.GetApplicationStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This is the same gathering step as in the streaming overload, here feeding the blocking
        // variant.
        return GetApplicationState(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.GetApplicationStateResponse GetApplicationState(global::Content.V1Beta2.GetApplicationStateRequest request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the single response arrives. A non-OK
        // status or an expired deadline surfaces as an RpcException rather than as a null
        // response.
        return CallInvoker.BlockingUnaryCall(__Method_GetApplicationState, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.GetApplicationStateResponse> GetApplicationStateAsync(global::Content.V1Beta2.GetApplicationStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetApplicationStateAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.GetApplicationStateResponse> GetApplicationStateAsync(global::Content.V1Beta2.GetApplicationStateRequest request, grpc::CallOptions options)
      {
        // AsyncUnaryCall starts the call and returns at once. Awaiting it yields the response or
        // throws RpcException, and the same call object also exposes the response headers and
        // final status.
        return CallInvoker.AsyncUnaryCall(__Method_GetApplicationState, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ReconnectResponse Reconnect(global::Content.V1Beta2.ReconnectRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Each remaining method uses the same four-member layout. There is a blocking form and an
        // async form, and each has a headers/deadline/token overload that builds CallOptions and a
        // CallOptions overload that calls the invoker with the shared descriptor.
        return Reconnect(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ReconnectResponse Reconnect(global::Content.V1Beta2.ReconnectRequest request, grpc::CallOptions options)
      {
        // A deadline passed through options bounds this wait. Without one, the thread waits for as
        // long as the server takes to reply.
        return CallInvoker.BlockingUnaryCall(__Method_Reconnect, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ReconnectResponse> ReconnectAsync(global::Content.V1Beta2.ReconnectRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReconnectAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ReconnectResponse> ReconnectAsync(global::Content.V1Beta2.ReconnectRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Reconnect, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.CheckForUpdateResponse CheckForUpdate(global::Content.V1Beta2.CheckForUpdateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckForUpdate(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.CheckForUpdateResponse CheckForUpdate(global::Content.V1Beta2.CheckForUpdateRequest request, grpc::CallOptions options)
      {
        // The descriptor's generic types must match this method's request and response types.
        // Pointing this line at another method's descriptor therefore fails to compile instead of
        // misrouting the call.
        return CallInvoker.BlockingUnaryCall(__Method_CheckForUpdate, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.CheckForUpdateResponse> CheckForUpdateAsync(global::Content.V1Beta2.CheckForUpdateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckForUpdateAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.CheckForUpdateResponse> CheckForUpdateAsync(global::Content.V1Beta2.CheckForUpdateRequest request, grpc::CallOptions options)
      {
        // Cancelling the token carried in options asks the runtime to stop the in-flight call. The
        // awaited result then throws an RpcException with a Cancelled status.
        return CallInvoker.AsyncUnaryCall(__Method_CheckForUpdate, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.PerformUpdateResponse PerformUpdate(global::Content.V1Beta2.PerformUpdateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PerformUpdate(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.PerformUpdateResponse PerformUpdate(global::Content.V1Beta2.PerformUpdateRequest request, grpc::CallOptions options)
      {
        // This is the blocking form. Called from a thread with a UI or synchronization context, it
        // holds that thread until the reply or a failure arrives, so the Async variant suits such
        // callers.
        return CallInvoker.BlockingUnaryCall(__Method_PerformUpdate, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.PerformUpdateResponse> PerformUpdateAsync(global::Content.V1Beta2.PerformUpdateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PerformUpdateAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.PerformUpdateResponse> PerformUpdateAsync(global::Content.V1Beta2.PerformUpdateRequest request, grpc::CallOptions options)
      {
        // Headers in options travel as request metadata on this call only. They are not stored on
        // the client, so each call has to pass its own.
        return CallInvoker.AsyncUnaryCall(__Method_PerformUpdate, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ChangeWorkingDirectoryResponse ChangeWorkingDirectory(global::Content.V1Beta2.ChangeWorkingDirectoryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ChangeWorkingDirectory(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.ChangeWorkingDirectoryResponse ChangeWorkingDirectory(global::Content.V1Beta2.ChangeWorkingDirectoryRequest request, grpc::CallOptions options)
      {
        // The request is encoded with the ChangeWorkingDirectoryRequest marshaller and the reply
        // decoded with the response marshaller. Both are reached through the descriptor instead of
        // being named here.
        return CallInvoker.BlockingUnaryCall(__Method_ChangeWorkingDirectory, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ChangeWorkingDirectoryResponse> ChangeWorkingDirectoryAsync(global::Content.V1Beta2.ChangeWorkingDirectoryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ChangeWorkingDirectoryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.ChangeWorkingDirectoryResponse> ChangeWorkingDirectoryAsync(global::Content.V1Beta2.ChangeWorkingDirectoryRequest request, grpc::CallOptions options)
      {
        // Repeated calls through the same client may overlap, because each invocation creates its
        // own call and the client itself keeps no per-call state.
        return CallInvoker.AsyncUnaryCall(__Method_ChangeWorkingDirectory, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.SetProxyResponse SetProxy(global::Content.V1Beta2.SetProxyRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetProxy(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.SetProxyResponse SetProxy(global::Content.V1Beta2.SetProxyRequest request, grpc::CallOptions options)
      {
        // No host override is given here either. Every call in this client goes to the target the
        // channel or invoker was built with.
        return CallInvoker.BlockingUnaryCall(__Method_SetProxy, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.SetProxyResponse> SetProxyAsync(global::Content.V1Beta2.SetProxyRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetProxyAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.SetProxyResponse> SetProxyAsync(global::Content.V1Beta2.SetProxyRequest request, grpc::CallOptions options)
      {
        // The returned AsyncUnaryCall should be awaited or disposed. Dropping it unobserved leaves
        // any failure of the call unseen.
        return CallInvoker.AsyncUnaryCall(__Method_SetProxy, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.OpenResourceResponse OpenResource(global::Content.V1Beta2.OpenResourceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenResource(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.OpenResourceResponse OpenResource(global::Content.V1Beta2.OpenResourceRequest request, grpc::CallOptions options)
      {
        // Any failure comes back as an RpcException carrying the server's status code and detail.
        return CallInvoker.BlockingUnaryCall(__Method_OpenResource, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.OpenResourceResponse> OpenResourceAsync(global::Content.V1Beta2.OpenResourceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenResourceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.OpenResourceResponse> OpenResourceAsync(global::Content.V1Beta2.OpenResourceRequest request, grpc::CallOptions options)
      {
        // This is the async form of the same call, sharing __Method_OpenResource with the blocking
        // overload just above.
        return CallInvoker.AsyncUnaryCall(__Method_OpenResource, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.OpenSelectionDialogResponse OpenSelectionDialog(global::Content.V1Beta2.OpenSelectionDialogRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenSelectionDialog(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.OpenSelectionDialogResponse OpenSelectionDialog(global::Content.V1Beta2.OpenSelectionDialogRequest request, grpc::CallOptions options)
      {
        // Follows the same blocking pattern: one request is encoded, one reply is decoded, and the
        // calling thread waits in between.
        return CallInvoker.BlockingUnaryCall(__Method_OpenSelectionDialog, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.OpenSelectionDialogResponse> OpenSelectionDialogAsync(global::Content.V1Beta2.OpenSelectionDialogRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenSelectionDialogAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.OpenSelectionDialogResponse> OpenSelectionDialogAsync(global::Content.V1Beta2.OpenSelectionDialogRequest request, grpc::CallOptions options)
      {
        // Like every async method here, this returns before any network work finishes, so
        // exceptions appear only when the result is awaited.
        return CallInvoker.AsyncUnaryCall(__Method_OpenSelectionDialog, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.SetOnlineStatusResponse SetOnlineStatus(global::Content.V1Beta2.SetOnlineStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnlineStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Content.V1Beta2.SetOnlineStatusResponse SetOnlineStatus(global::Content.V1Beta2.SetOnlineStatusRequest request, grpc::CallOptions options)
      {
        // A call with no deadline can wait without limit, so callers that need a bound should pass
        // one through the options.
        return CallInvoker.BlockingUnaryCall(__Method_SetOnlineStatus, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.SetOnlineStatusResponse> SetOnlineStatusAsync(global::Content.V1Beta2.SetOnlineStatusRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional parameters default to null headers, no deadline and a token that is never
        // cancelled.
        return SetOnlineStatusAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Content.V1Beta2.SetOnlineStatusResponse> SetOnlineStatusAsync(global::Content.V1Beta2.SetOnlineStatusRequest request, grpc::CallOptions options)
      {
        // This is the final invoker call of the client and follows the same shape as all the
        // others.
        return CallInvoker.AsyncUnaryCall(__Method_SetOnlineStatus, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override ApplicationStateAPIClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls NewInstance when it derives a reconfigured client, for example through
        // WithHost, so the copy keeps this concrete client type and its methods. It relies on the
        // protected configuration constructor declared above.
        return new ApplicationStateAPIClient(configuration);
      }
    }

  }
}
#endregion
