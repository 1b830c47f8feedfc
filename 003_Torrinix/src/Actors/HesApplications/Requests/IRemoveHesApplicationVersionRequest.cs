namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// A request to remove a HES application version.
/// </summary>
public interface IRemoveHesApplicationVersionRequest : IAddHesApplicationVersionRequest
{
}
