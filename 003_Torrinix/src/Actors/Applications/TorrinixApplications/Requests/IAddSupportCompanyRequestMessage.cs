/*
 * Request contract carrying an IAddSupportCompanyRequest, tagged with a JSON type string and a
 * type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany")]
[AddTypeDiscriminator]
public interface IAddSupportCompanyRequestMessage : IRequestMessage<IAddSupportCompanyRequest>
{
}
