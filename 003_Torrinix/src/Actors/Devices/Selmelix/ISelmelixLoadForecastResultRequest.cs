/*
 * Request delivering load forecast points with a long timestamp.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixLoadForecastResultRequest : IGraphSerializable
    {
        IReadOnlyList<ILoadForecastPoint> Forecast { get; }
        long Timestamp { get; }
    }
}
