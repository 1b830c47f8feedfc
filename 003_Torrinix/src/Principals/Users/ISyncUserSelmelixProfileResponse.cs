/*
 * Response contract carrying a user profile that may be absent.
 */
using Torrinix.Graph;

namespace Torrinix.Principals.Users;

public interface ISyncUserSelmelixProfileResponse : IGraphSerializable
{
    IUserProfile? SelmelixProfile { get; }
}
