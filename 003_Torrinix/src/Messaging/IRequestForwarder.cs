/*
 * Passes a request onward and awaits the typed response, with an optional timeout and cancellation
 * token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Messaging;

public interface IRequestForwarder
{
    Task<TResponse> NextAsync<TRequest, TResponse>(
        TRequest request, TimeSpan? timeout = default, CancellationToken cancellationToken = default)
        where TRequest : RequestMessage
        where TResponse : ResponseMessage;
}
