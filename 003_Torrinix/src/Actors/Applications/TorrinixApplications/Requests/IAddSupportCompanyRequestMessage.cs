namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany")]
public interface IAddSupportCompanyRequestMessage : IRequestMessage<IAddSupportCompanyRequest>
{
}
