/*
 * Declares an empty IRequestMessage typed on IUserSelmelixProfileRequest, marked
 * AddTypeDiscriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests;

[AddTypeDiscriminator]
public interface IUpdateUserSelmelixProfileRequestMessage : IRequestMessage<IUserSelmelixProfileRequest>;
