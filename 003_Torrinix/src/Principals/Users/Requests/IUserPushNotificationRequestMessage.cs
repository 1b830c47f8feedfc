using Torrinix.Actors.Requests;

namespace Torrinix.Principals.Users.Requests;

public interface IUserPushNotificationRequestMessage : IGrainRequestMessage<IUserPushNotificationRequest>;
