/*
 * Turns one chosen gRPC failure status of a unary call into a fallback response, so callers get a
 * default value instead of an exception.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;

namespace Chaos.Cosmos.Client;

internal static class CosmosClientExtensions
{
    public static Task<TResponse> WithDefaultResponseAsync<TResponse>(
        this AsyncUnaryCall<TResponse> asyncUnaryCall,
        StatusCode statusCode,
        Func<TResponse> defaultCallback) =>
        asyncUnaryCall.ResponseAsync
            .ContinueWith(task =>
            {
                // Other faults and cancellations are rethrown, wrapped in an AggregateException,
                // by task.Result.
                if (task.Exception?.Flatten()
                        .InnerException is RpcException rpcException &&
                    rpcException.StatusCode == statusCode)
                    return defaultCallback();
                return task.Result;
            });
}
