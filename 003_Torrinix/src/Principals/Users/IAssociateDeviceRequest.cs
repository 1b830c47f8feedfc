using Torrinix.Graph;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represents a request to associate a device with a user's account.
/// </summary>
public interface IAssociateDeviceRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the device serial number to be associated with a user's account.
    /// </summary>
    string SerialNumber { get; }
}
