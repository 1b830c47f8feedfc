/*
 * Display text: the Content string, its MessageFormat and a Language.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IMessageContent : IGraphSerializable
{
    MessageFormat Format { get; }
    string Language { get; }
    string Content { get; }
}
