/*
 * Two delegate shapes for request processing. A handler asynchronously turns a request message
 * into a response and honours a cancellation token. An error handler synchronously builds a
 * response from the request and a RequestException.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Graph.Vertices;

delegate ValueTask<TResponse> RequestHandler<TRequest, TResponse>(TRequest request, CancellationToken cancellationToken)
    where TRequest : Messaging.RequestMessage
    where TResponse : Messaging.ResponseMessage;

delegate TResponse RequestErrorHandler<TRequest, TResponse>(TRequest request, RequestException exception)
    where TRequest : Messaging.RequestMessage
    where TResponse : Messaging.ResponseMessage;
