/*
 * Response contract whose result is an ITorrinixClientApplication, tagged only with a JSON type
 * string and no discriminator.
 */
using Torrinix.Actors.Applications.ClientApplications;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Responses/TorrinixClientApplication")]
public interface ITorrinixClientApplicationResponseMessage : IResponseMessage<ITorrinixClientApplication>
{
}
