/*
 * Wraps a response message as an exception, using the response id both in the formatted message
 * text and as CorrelationId.
 */
using Torrinix.Messaging;
using Torrinix.Client.Resources;

namespace Torrinix.Client.Streams
{
    public class WebSocketStreamException : Exception
    {
        public WebSocketStreamException(IResponseMessage message)
            : base(SR.Format(Strings.GatewayConnectionException, message.Id))
        {
            CorrelationId = message.Id;
        }

        public Guid? CorrelationId { get; }
    }
}
