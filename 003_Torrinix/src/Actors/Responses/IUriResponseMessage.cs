using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Responses;

/// <summary>
/// Represents a response that includes a Uri result.
/// </summary>
[AddTypeDiscriminator]
public interface IUriResponseMessage : IResponseMessage
{
    /// <summary>
    /// Gets the Uri result of the operation.
    /// </summary>
    Uri Result { get; }
}
