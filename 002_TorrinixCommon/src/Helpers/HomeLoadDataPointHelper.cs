/*
 * Parses one "timestamp,wattHours" CSV line into a home load point, keeping the wall-clock time
 * but replacing its offset with the given zone's offset at that time.
 */
using System.Globalization;
using Torrinix.Common.Simulator;

namespace Torrinix.Common.Helpers;

public static class HomeLoadDataPointHelper
{
    public static HomeLoadDataPoint FromCsv(string csvLine, TimeZoneInfo tzInfo)
    {
        var values = csvLine.Split(',');

        var parsingResult = double.TryParse(values[1], NumberStyles.Any, NumberFormatInfo.InvariantInfo, out double wattHours);
        Guard.Throw.InvalidCastException(!parsingResult, $"Error converting watt hours: {values[1]}");

        // AssumeUniversal matters only when the text has no offset; either way, only the clock
        // fields are kept below.
        parsingResult = DateTimeOffset.TryParse(values[0], DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal, out var dateTime);
        Guard.Throw.InvalidCastException(!parsingResult, $"Error converting datetime: {values[0]}");
        
        // The unspecified-kind clock time is read as a time in tzInfo, so daylight-saving dates
        // get their own offset; the constructor below drops sub-second parts.
        TimeSpan offset = tzInfo.GetUtcOffset(dateTime.DateTime);
        var dateTimeOffset = new DateTimeOffset(dateTime.DateTime.Year, dateTime.DateTime.Month, dateTime.DateTime.Day,
            dateTime.DateTime.Hour, dateTime.DateTime.Minute, dateTime.DateTime.Second, offset);

        return new HomeLoadDataPoint
        {
            DateTime = dateTimeOffset,
            WattHours = wattHours
        };
    }
}
