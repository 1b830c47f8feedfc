/*
 * Request delivering EV availability forecast points with a long timestamp.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixEvAvailabilityForecastResultRequest : IGraphSerializable
    {
        IReadOnlyList<IEvAvailabilityForecastPoint> Forecast { get; }
        long Timestamp { get; }
    }
}
