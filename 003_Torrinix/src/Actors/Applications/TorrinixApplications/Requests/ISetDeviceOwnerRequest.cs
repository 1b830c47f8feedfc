using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to set the owner of a device.
/// </summary>
public interface ISetDeviceOwnerRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the owner identifier.
    /// </summary>
    /// <value>The owner identifier.</value>
    Guid OwnerId { get; }
    /// <summary>
    /// Gets the serial number.
    /// </summary>
    /// <value>The serial number.</value>
    string SerialNumber { get; }
}
