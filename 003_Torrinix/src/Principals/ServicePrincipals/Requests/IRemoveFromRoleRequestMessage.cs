/*
 * Declares an empty request-message interface typed on IRoleRequest, for removal.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public interface IRemoveFromRoleRequestMessage : IRequestMessage<IRoleRequest>;
