using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests;

public interface IUpdateUserSelmelixProfileRequestMessage : IRequestMessage<IUserSelmelixProfileRequest>;
