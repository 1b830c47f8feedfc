/*
 * Status of one control: its id, default and sync flags, and last event status.
 */
using Torrinix.Graph;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixControlStatus : IGraphSerializable
{
    /// <summary>
    /// Same string id used by the clean-data request.
    /// </summary>
    string ControlId { get; }
    bool IsDefault { get; }
    bool IsSync { get; }
    ControlEventStatus LastStatus { get; }
}
