using System;
using System.Collections.Generic;
using Torrinix.Graph;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Defines the contract for an aggregator request to update a device configuration.
/// </summary>
public interface IUpdateDeviceConfigurationRequest : IGraphSerializable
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
