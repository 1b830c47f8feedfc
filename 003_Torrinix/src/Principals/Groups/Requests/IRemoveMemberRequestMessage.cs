using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Principals.Groups.Requests;

/// <summary>
/// Represents a request message to remove a member from a group.
/// </summary>
[AddTypeDiscriminator]
public interface IRemoveMemberRequestMessage : IRequestMessage, IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier of the user or group to be removed from the group.
    /// </summary>
    Guid UserOrGroupId { get; }
}
