using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGrainResetRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGrainResetRequestMessage : IGrainRequestMessage<ISelmelixGrainResetRequest>
{
}
