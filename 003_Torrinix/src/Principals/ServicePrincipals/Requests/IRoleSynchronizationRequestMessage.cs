/*
 * Declares an empty interface extending the untyped IRequestMessage, adding nothing.
 */
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public interface IRoleSynchronizationRequestMessage : IRequestMessage;
