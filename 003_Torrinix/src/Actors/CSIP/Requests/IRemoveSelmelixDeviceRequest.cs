using System;
using Torrinix.Graph;
namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Defines the contract for a request to remove a CSIP Selmelix from the affiliated DER Server.
/// </summary>
public interface IRemoveSelmelixDeviceRequest : IGraphSerializable
{
    /// <summary>
    /// Identifies the Selmelix device to remove from the DER Server.
    /// </summary>
    Guid DeviceId { get; }
}
