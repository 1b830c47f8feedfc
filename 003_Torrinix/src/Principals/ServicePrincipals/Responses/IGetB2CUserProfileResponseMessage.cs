/*
 * Declares an empty response-message interface typed on IUserProfile, adding nothing.
 */
using Torrinix.Messaging;
using Torrinix.Principals.Users;

namespace Torrinix.Principals.ServicePrincipals.Responses;

public interface IGetB2CUserProfileResponseMessage : IResponseMessage<IUserProfile>;
