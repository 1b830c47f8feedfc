using System;
using System.Collections.Generic;
using Torrinix.Graph;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Request to add a Selmelix device with its LFDI and mirror usage points.
/// </summary>
public interface IAddSelmelixDeviceRequest : IGraphSerializable
{
    Guid DeviceId { get; }

    string LFDI { get; }

    IReadOnlyList<IMirrorUsagePointConfiguration> MirrorUsagePoints { get; }
}
