using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents a request to synchronize principal roles.
/// </summary>
[AddTypeDiscriminator]
public interface IPrincipalRoleSynchronizationRequestMessage : IRequestMessage, IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier of the principal.
    /// </summary>
    Guid PrincipalId { get; }
}
