using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests;

public interface IGetUserSelmelixProfileRequestMessage : IRequestMessage;
