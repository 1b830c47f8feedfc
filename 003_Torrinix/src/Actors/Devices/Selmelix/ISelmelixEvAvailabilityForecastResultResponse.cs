/*
 * Response reporting only the status of an EV availability forecast result.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixEvAvailabilityForecastResultResponse : IGraphSerializable
    {
        EvAvailabilityForecastResultResponseStatus Status { get; }
    }
}
