/*
 * Response listing the scheduled controls that make up a composite schedule.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixCompositeScheduleResponse : IGraphSerializable
{
    IReadOnlyList<IScheduledControl> ScheduleControls { get; }
}
