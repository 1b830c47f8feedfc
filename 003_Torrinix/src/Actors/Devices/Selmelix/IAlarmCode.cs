/*
 * Alarm record with code, source and time, plus a nullable severity and a nullable alarm type.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface IAlarmCode : IGraphSerializable
    {
        string Code { get; }
        string Source { get; }
        EventSeverityType? Severity { get; }
        long Time { get; }
        AlarmType? AlarmType { get; }
    }
}
