/*
 * Request bounding a composite schedule by start and end DateTimeOffset values, named as UTC.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixCompositeScheduleRequest : IGraphSerializable
    {
        DateTimeOffset EndDateUtc { get; }
        DateTimeOffset StartDateUtc { get; }
    }
}
