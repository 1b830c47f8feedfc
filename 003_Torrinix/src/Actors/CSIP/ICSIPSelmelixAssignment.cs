using System;
using System.Collections.Generic;
using Torrinix.Graph;

namespace Torrinix.Actors.CSIP;

using Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines the contract for the CSIP Dcbels assignment to an Aggregator.
/// </summary>
public interface ICSIPSelmelixAssignment : IGraphSerializable
{
    /// <summary>
    /// Gets the device identifier.
    /// </summary>
    Guid DeviceId { get; }

    /// <summary>
    /// Gets the mirror usage points.
    /// </summary>
    IReadOnlyList<IMirrorUsagePointConfiguration> MirrorUsagePoints { get; }
}
