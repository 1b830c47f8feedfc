/*
 * Declares a request message carrying an IHesApplicationVersionRequest; the remove-dependency
 * message shares this payload under another JSON name.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplicationVersionDependency")]
[AddTypeDiscriminator]
public interface IAddHesApplicationVersionDependencyRequestMessage : IRequestMessage<IHesApplicationVersionRequest>
{
}
