using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents a request to synchronize a user to the referenced user profile.
/// </summary>
[AddTypeDiscriminator]
public interface ISynchronizeUserRequestMessage : IRequestMessage, IGraphSerializable
{
    /// <summary>
    /// Gets the email address of the user to be synchronized.
    /// </summary>
    string EmailAddress { get; }
}
