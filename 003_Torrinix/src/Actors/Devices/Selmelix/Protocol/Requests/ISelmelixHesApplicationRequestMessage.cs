using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.HesApplications;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixHesApplicationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixHesApplicationRequestMessage : IDeviceRequestMessage<IHesApplicationRequest>
{
}
