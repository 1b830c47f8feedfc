/*
 * Declares a request message that reuses the add message's IAddHesApplicationRequest payload under
 * its own JSON name.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/UpdateHesApplication")]
[AddTypeDiscriminator]
public interface IUpdateHesApplicationRequestMessage : IRequestMessage<IAddHesApplicationRequest>
{
}
