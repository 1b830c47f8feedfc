using Torrinix.Graph;

namespace Torrinix.Actors.CSIP;

using Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines the contract for a CSIP Selmelix assignment to the DER Server.
/// </summary>
public interface ICSIPSelmelixAssignmentAndDeviceStatus : IGraphSerializable
{
    /// <summary>
    /// Gets the alarm status.
    /// </summary>
    string AlarmStatus { get; }

    /// <summary>
    /// Gets the selmelix assignment.
    /// </summary>
    ICSIPSelmelixAssignment SelmelixAssignment { get; }

    /// <summary>
    /// Gets the Selmelix device status.
    /// </summary>
    ISelmelixDeviceStatus SelmelixDeviceStatus { get; }
}
