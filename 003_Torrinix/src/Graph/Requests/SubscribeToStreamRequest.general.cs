/*
 * Stream subscription request with a subscribe flag and an optional rewindable flag.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.Responses;
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Requests;

public interface ISubscribeToStreamRequest : IGraphSerializable
{
    Boolean Subscribe { get; }

    Boolean? IsRewindable { get; }
}
