/*
 * Declares an empty response-message interface typed on ISyncUserSelmelixProfileResponse.
 */
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Responses;

public interface ISyncUserSelmelixProfileResponseMessage : IResponseMessage<ISyncUserSelmelixProfileResponse>;
