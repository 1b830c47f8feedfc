namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="SetVariablesResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetVariablesResponseMessage : IResponseMessage<ISetVariablesResponse>
{
}
