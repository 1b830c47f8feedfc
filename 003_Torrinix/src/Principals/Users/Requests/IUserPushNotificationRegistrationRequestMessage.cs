using Torrinix.Actors.Requests;

namespace Torrinix.Principals.Users.Requests;

public interface IUserPushNotificationRegistrationRequestMessage : IGrainRequestMessage<IUserPushNotificationRegistrationRequest>;
