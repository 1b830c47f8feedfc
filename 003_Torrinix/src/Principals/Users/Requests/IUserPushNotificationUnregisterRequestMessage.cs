/*
 * Declares an empty IGrainRequestMessage typed on IUserPushNotificationUnregisterRequest, marked
 * AddTypeDiscriminator.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Principals.Users.Requests;

[AddTypeDiscriminator]
public interface IUserPushNotificationUnregisterRequestMessage : IGrainRequestMessage<IUserPushNotificationUnregisterRequest>;
