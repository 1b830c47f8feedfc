/*
 * Request carrying one flag that says whether the grid state is off-grid.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixAlterGridStateRequest : IGraphSerializable
{
    bool IsOffGrid { get; }
}
