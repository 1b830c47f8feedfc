namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetForecastRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetForecastRequestMessage : IRequestMessage<ISelmelixGetForecastRequest>
{
}
