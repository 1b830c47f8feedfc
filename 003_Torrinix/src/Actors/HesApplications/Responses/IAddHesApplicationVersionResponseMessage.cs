/*
 * Declares a response message carrying an IHesApplicationVersion; it has a JSON type name but no
 * type discriminator attribute.
 */
namespace Torrinix.Actors.HesApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Responses/AddHesApplicationVersion")]
public interface IAddHesApplicationVersionResponseMessage : IResponseMessage<IHesApplicationVersion>
{
}
