namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="MeterValuesResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IMeterValuesResponseMessage : IResponseMessage
{
}
