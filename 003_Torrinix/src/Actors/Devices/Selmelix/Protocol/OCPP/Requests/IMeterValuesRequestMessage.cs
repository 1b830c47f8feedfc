using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="MeterValuesRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IMeterValuesRequestMessage : IGrainRequestMessage<IMeterValuesRequest>
{
}
