using Torrinix.Actors.HesApplications;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixHesApplicationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixHesApplicationResponseMessage : IResponseMessage<IHesApplicationResponse>
{
}
