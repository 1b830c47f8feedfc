using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents a request to retrieve a B2C user profile.
/// </summary>
[AddTypeDiscriminator]
public interface IGetB2CUserProfileRequestMessage : IRequestMessage, IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier of the user profile.
    /// </summary>
    Guid UserProfileId { get; }
}
