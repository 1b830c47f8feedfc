using System;
using Torrinix.Graph;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Represents an Alarm received from the DER Server.
/// </summary>
public interface IAlarm : IGraphSerializable
{
    string Details { get; }

    /// <summary>
    /// Stored as a long number rather than a DateTimeOffset.
    /// </summary>
    long CreatedDateTime { get; }

    /// <summary>
    /// Alarms and their RTN counterparts are separate values.
    /// </summary>
    AlarmType AlarmType { get; }

    Guid DeviceId { get; }

    Guid Id { get; }
}
