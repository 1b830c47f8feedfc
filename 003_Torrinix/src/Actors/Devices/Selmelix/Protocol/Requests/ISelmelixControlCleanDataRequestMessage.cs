using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixControlCleanDataRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlCleanDataRequestMessage : IGrainRequestMessage<ISelmelixControlCleanDataRequest>
{
}
