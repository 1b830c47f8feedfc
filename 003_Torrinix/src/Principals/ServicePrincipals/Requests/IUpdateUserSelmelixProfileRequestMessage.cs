/*
 * Declares an empty request-message interface typed on IUserProfile, adding nothing.
 */
using Torrinix.Messaging;
using Torrinix.Principals.Users;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public interface IUpdateUserSelmelixProfileRequestMessage : IRequestMessage<IUserProfile>;
