namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Asks for the controls of one installation.
/// </summary>
[ApplicationRequestType(HesApplicationRequestType.GetControlsRequest)]
public interface IHesApplicationGetControlsRequest : IHesApplicationRequest
{
}
