using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Responses;

/// <summary>
/// Represents a response that includes a Guid result.
/// </summary>
[AddTypeDiscriminator]
public interface IGuidResponseMessage : IResponseMessage
{
    /// <summary>
    /// Gets the Guid result of the operation.
    /// </summary>
    Guid Result { get; }
}
