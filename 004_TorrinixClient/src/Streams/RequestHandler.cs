/*
 * Declares the callback that turns an incoming request message into its response.
 */
using Torrinix.Messaging;

namespace Torrinix.Client.Streams;

public delegate ValueTask<ResponseMessage> RequestHandler(RequestMessage requestMessage);
