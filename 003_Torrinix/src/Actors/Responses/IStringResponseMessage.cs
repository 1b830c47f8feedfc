using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Messaging;

namespace Torrinix.Actors.Responses;

/// <summary>
/// Represents a response that includes a string result.
/// </summary>
[AddTypeDiscriminator]
public interface IStringResponseMessage : IResponseMessage
{
    /// <summary>
    /// Gets the string result of the operation.
    /// </summary>
    string Result { get; }
}
