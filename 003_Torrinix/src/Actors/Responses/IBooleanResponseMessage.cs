using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Messaging;

namespace Torrinix.Actors.Responses;

/// <summary>
/// Represents a response that includes a boolean result.
/// </summary>
[AddTypeDiscriminator]
public interface IBooleanResponseMessage : IResponseMessage
{
    /// <summary>
    /// Gets the Boolean result of the operation.
    /// </summary>
    bool Result { get; }
}
