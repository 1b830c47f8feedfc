/*
 * A charging profile: id, stack level, purpose and kind, an optional recurrence and validity
 * window, an optional transaction id, and one IChargingSchedule.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChargingProfile : IGraphSerializable
{
    int Id { get; }
    int StackLevel { get; }
    bool? Primary { get; }
    ChargingProfilePurpose ChargingProfilePurpose { get; }
    ChargingProfileKind ChargingProfileKind { get; }
    RecurrencyKind? RecurrencyKind { get; }
    DateTimeOffset? ValidFrom { get; }
    DateTimeOffset? ValidTo { get; }
    string TransactionId { get; }
    IChargingSchedule ChargingSchedule { get; }
}
