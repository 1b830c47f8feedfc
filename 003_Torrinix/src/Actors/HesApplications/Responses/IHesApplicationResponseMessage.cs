/*
 * Declares a response message carrying an IHesApplicationResponse, with a JSON type name and no
 * discriminator attribute.
 */
namespace Torrinix.Actors.HesApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Responses/HesApplication")]
public interface IHesApplicationResponseMessage : IResponseMessage<IHesApplicationResponse>
{
}
