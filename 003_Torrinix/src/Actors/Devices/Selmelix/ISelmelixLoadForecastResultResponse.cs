/*
 * Response reporting only the status of a load forecast result.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixLoadForecastResultResponse : IGraphSerializable
    {
        LoadForecastResultResponseStatus Status { get; }
    }
}
