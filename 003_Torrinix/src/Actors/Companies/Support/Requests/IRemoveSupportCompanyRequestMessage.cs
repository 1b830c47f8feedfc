using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/RemoveSupportCompany")]
public interface IRemoveSupportCompanyRequestMessage : IGrainRequestMessage<IRemoveSupportCompanyRequest>
{
}
