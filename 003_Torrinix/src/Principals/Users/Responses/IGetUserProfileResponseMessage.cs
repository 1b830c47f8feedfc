/*
 * Declares an empty response-message interface typed on IUserProfile, adding nothing.
 */
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Responses;

public interface IGetUserProfileResponseMessage : IResponseMessage<IUserProfile>;
