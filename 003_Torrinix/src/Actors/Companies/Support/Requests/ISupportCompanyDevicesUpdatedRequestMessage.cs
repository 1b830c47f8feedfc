using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated")]
public interface ISupportCompanyDevicesUpdatedRequestMessage : IRequestMessage<ISupportCompanyDevicesUpdatedRequest>
{
}
