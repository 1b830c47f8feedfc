/*
 * Specializes the message stream for a client connection that must receive one connected response
 * from the server. The constructor links the caller's token into its own source, prepares a timed
 * completion source for that response and starts the client connection without awaiting it.
 * OnNextAsync consumes the first connected response to complete that source and passes every other
 * message to the base stream. A reconnect swaps in a fresh completion source, so
 * GetConnectedResponseAsync waits for the new handshake. Disposal cancels the shared token before
 * releasing the source and the base stream.
 */
using Torrinix.Graph.Responses;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Streams
{
    public sealed class ClientWebSocketStream : MessageWebSocketStream
    {
        /// <summary>
        /// Linked to the constructor's token and passed to the client start and to both token slots
        /// of the connected-response source, so cancelling it ends all of them together.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Not readonly because OnReconnectingAsync replaces it. Its Guid.Empty id is never added
        /// to the correlation table, so only OnNextAsync or its own timeout completes it.
        /// </summary>
        private RequestCompletionSource<ConnectedResponseMessage> connectedCompletionSource;
        private bool disposed;

        public ClientWebSocketStream(ILoggerFactory loggerFactory, Uri uri, string? accessToken, CancellationToken cancellationToken)
            : base(loggerFactory)
        {
            cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            connectedCompletionSource = new RequestCompletionSource<ConnectedResponseMessage>(Guid.Empty, this, ConnectedMessageTimeout, cancellationTokenSource.Token, cancellationTokenSource.Token);

            // The constructor returns before the connection exists and failures here are only
            // logged, so callers observe the outcome through GetConnectedResponseAsync.
            StartClientAsync(uri, accessToken, cancellationTokenSource.Token).LogOnFailure(Logger);
        }

        public override async ValueTask DisposeAsync()
        {
            if (disposed)
            {
                return;
            }

            // Set before the first await, so a second call made while the first is still running
            // returns at once.
            disposed = true;

            // Cancel the cancellation token.
            await cancellationTokenSource.CancelAsync();

            connectedCompletionSource.Dispose();

            await base.DisposeAsync();
        }

        public async Task<ConnectedResponseMessage> GetConnectedResponseAsync()
        {
            await WaitForConnectionAsync()
                  .ConfigureAwait(false);

            // Faults with TimeoutException if no connected response arrives within
            // ConnectedMessageTimeout, and is cancelled once disposal disposes the source.
            return await connectedCompletionSource.CompletionSource.Task;
        }

        protected override async ValueTask OnReconnectingAsync()
        {
            connectedCompletionSource = new RequestCompletionSource<ConnectedResponseMessage>(Guid.Empty, this, ConnectedMessageTimeout, cancellationTokenSource.Token, cancellationTokenSource.Token);

            await base.OnReconnectingAsync();
        }

        protected override async Task OnNextAsync(Messaging.IMessage message)
        {
            using var operation = Telemetry.Telemetry.TrackOperation<ClientWebSocketStream>(null, nameof(OnNextAsync));

            // Only the first connected response per completion source is consumed; later ones go
            // to the base handler like any other message.
            if (message is IConnectedResponseMessage response && !connectedCompletionSource.CompletionSource.Task.IsCompleted)
            {
                connectedCompletionSource.SetResult(response);

                if (response.Failed())
                {
                    // A failed handshake cancels the shared token, which also cancels anything
                    // else started with it.
                    await cancellationTokenSource.CancelAsync();

                    operation.TrackException(new WebSocketStreamException(response));
                }

                return;
            }

            await base.OnNextAsync(message)
                      .ConfigureAwait(false);
        }
    }
}
