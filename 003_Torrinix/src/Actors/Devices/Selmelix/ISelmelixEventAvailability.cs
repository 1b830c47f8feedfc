/*
 * Event availability as two schedules, one for availability and one for unavailability. Each
 * schedule has a last-update time and a list of intervals. Each interval gives a start date and a
 * duration as longs.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix;
#pragma warning restore RS0016
[GenerateInterface]
public partial interface ISelmelixEventAvailability : IGraphSerializable
{
    ISelmelixEventAvailabilitySchedule AvailabilitySchedule { get; }
    ISelmelixEventAvailabilitySchedule UnavailabilitySchedule { get; }
}

[GenerateInterface]
public partial interface ISelmelixEventAvailabilityInterval : IGraphSerializable
{
    long Duration { get; }
    long StartDate { get; }
}

[GenerateInterface]
public partial interface ISelmelixEventAvailabilitySchedule : IGraphSerializable
{
    /// <summary>
    /// Schedule update time is a DateTimeOffset, while interval times are plain longs.
    /// </summary>
    System.DateTimeOffset LastUpdate { get; }
    IReadOnlyList<ISelmelixEventAvailabilityInterval> ScheduleInterval { get; }
}
