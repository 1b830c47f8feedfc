/*
 * Declares an empty request-message interface typed on IB2CUserDefinition.
 */
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public interface IAddB2CUserRequestMessage : IRequestMessage<IB2CUserDefinition>;
