/*
 * Request carrying a required user profile together with an identifier.
 */
using Torrinix.Graph;

namespace Torrinix.Principals.Users;

public interface IUserSelmelixProfileRequest : IGraphSerializable
{
    IUserProfile SelmelixProfile { get; }
    Guid Id { get; }
}
