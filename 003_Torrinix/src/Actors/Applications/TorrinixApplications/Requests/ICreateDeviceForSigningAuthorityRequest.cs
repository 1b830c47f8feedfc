namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// A request to add a device with its certificate to the signing authority of a new tenant.
/// </summary>
public interface ICreateDeviceForSigningAuthorityRequest : IAddDeviceRequest
{
}
