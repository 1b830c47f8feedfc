/*
 * Declares a request message that reuses the IAddHesApplicationVersionRequest payload of the
 * add-version message under its own JSON name.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/UpdateHesApplicationVersion")]
[AddTypeDiscriminator]
public interface IUpdateHesApplicationVersionRequestMessage : IRequestMessage<IAddHesApplicationVersionRequest>
{
}
