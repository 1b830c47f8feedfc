namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="SelmelixCompositeScheduleResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixCompositeScheduleResponseMessage : IResponseMessage<ISelmelixCompositeScheduleResponse>
{
}
