using Torrinix.Actors.Requests;
using Torrinix.Actors.Devices.Selmelix.HistoricalData;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetHistoricalDataRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetHistoricalDataRequestMessage : IGrainRequestMessage<ISelmelixGetHistoricalDataRequest>
{
}
