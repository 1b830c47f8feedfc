using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/UpdateDeviceConfiguration")]
public interface IUpdateDeviceConfigurationRequestMessage : IRequestMessage<IUpdateDeviceConfigurationRequest>
{
}
