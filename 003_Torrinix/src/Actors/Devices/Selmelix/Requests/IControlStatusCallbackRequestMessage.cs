namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="ControlStatusCallbackRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IControlStatusCallbackRequestMessage : IRequestMessage<IControlStatusCallbackRequest>
{
}
