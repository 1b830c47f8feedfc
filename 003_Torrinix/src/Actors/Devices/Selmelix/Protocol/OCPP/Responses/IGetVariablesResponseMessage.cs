namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="GetVariablesResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetVariablesResponseMessage : IResponseMessage<IGetVariablesResponse>
{
}
