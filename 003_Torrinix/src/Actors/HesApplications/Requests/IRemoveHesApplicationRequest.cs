namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// A request to remove a HES application.
/// </summary>
public interface IRemoveHesApplicationRequest : IAddHesApplicationRequest
{
}
