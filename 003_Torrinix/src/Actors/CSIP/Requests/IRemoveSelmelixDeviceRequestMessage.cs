using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/RemoveSelmelixDevice")]
public interface IRemoveSelmelixDeviceRequestMessage : IRequestMessage<IRemoveSelmelixDeviceRequest>
{
}
