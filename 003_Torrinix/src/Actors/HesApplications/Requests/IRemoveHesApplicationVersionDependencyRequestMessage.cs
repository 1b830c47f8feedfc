/*
 * Declares a request message carrying an IHesApplicationVersionRequest, the same payload as the
 * add-dependency message but under a separate JSON name.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency")]
[AddTypeDiscriminator]
public interface IRemoveHesApplicationVersionDependencyRequestMessage : IRequestMessage<IHesApplicationVersionRequest>
{
}
