/*
 * Declares a response message carrying an IHesApplicationInstallation, with a JSON type name but
 * no discriminator attribute.
 */
namespace Torrinix.Actors.HesApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Responses/HesApplicationInstallation")]
public interface IHesApplicationInstallationResponseMessage : IResponseMessage<IHesApplicationInstallation>
{
}
