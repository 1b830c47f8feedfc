/*
 * Pins the portal's date and time helpers to worked examples: device-zone display with ordinal
 * days and UTC offsets, turning a time picked in a zone into Unix seconds, control bounds at
 * midnight, grouping of notifications against a replaceable clock, duration text, and a control's
 * share of the chart window. The constructor sets the current culture to invariant, and xUnit
 * builds a new instance for every test, so month names and AM/PM never depend on the machine.
 */
using System.Globalization;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Tests;

public class DateTimeTests
{
    public DateTimeTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

    [Fact]
    public void DeviceTimesShowInTheDevicesZoneWithOrdinalDayAndOffset()
    {
        long? unix = new DateTimeOffset(2024, 3, 11, 6, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();

        // 06:00 UTC plus the +05:30 offset gives 11:30 AM on the 11th. In Bogota, at UTC-05:00,
        // the same instant is 1:00 AM.
        Assert.Equal("Mar 11th 11:30 AM UTC+05:30", unix.GetDeviceLocalTimeString("MMM dnn h:mm tt TZ", "Asia/Kolkata"));
        Assert.Equal("Mar 11th 1:00 AM UTC-05:00", unix.GetDeviceLocalTimeString("MMM dnn h:mm tt TZ", "America/Bogota"));
        // A null timestamp formats to an empty string rather than throwing.
        Assert.Equal(string.Empty, ((long?)null).GetDeviceLocalTimeString("MMM dnn", "Asia/Kolkata"));
    }

    [Theory]
    [InlineData(1, "1st"), InlineData(2, "2nd"), InlineData(3, "3rd"), InlineData(4, "4th"), InlineData(12, "12th")]
    public void TheDayGetsItsOrdinalSuffix(int day, string expected)
    {
        Assert.Equal(expected, ((DateTime?)new DateTime(2024, 1, day)).GetDateTimeFormatted("dnn"));
    }

    [Fact]
    public void ATimePickedInTheDevicesZoneIsSentAsUtc()
    {
        // Grid constraint window: 12:00 in Toronto in January is 17:00 UTC.
        var unix = new DateTime(2024, 1, 15, 12, 0, 0).ToUtcDateUnix("America/Toronto");

        Assert.Equal(new DateTimeOffset(2024, 1, 15, 17, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds(), unix);
    }

    [Fact]
    public void AControlWithoutATimeStartsAndEndsAtMidnight()
    {
        var control = new ControlToSend { StartDate = new DateTime(2024, 1, 15, 9, 0, 0), EndDate = new DateTime(2024, 1, 16) };

        // The 09:00 on the start date is dropped, so both bounds come out at midnight of their
        // days.
        Assert.Equal((new DateTime(2024, 1, 15), new DateTime(2024, 1, 16)), (control.StartDateTime, control.EndDateTime));
    }

    [Fact]
    public void AnUnknownOrMissingTimeZoneShowsUtc()
    {
        var unix = new DateTimeOffset(2024, 3, 5, 17, 30, 0, TimeSpan.Zero).ToUnixTimeSeconds();

        Assert.Equal(new DateTime(2024, 3, 5, 17, 30, 0), unix.GetDeviceLocalTime("Nowhere/Nothing"));
        // An unknown zone id and an empty one both fall back to UTC, so 17:30 UTC stays 17:30.
        Assert.Equal(new DateTime(2024, 3, 5, 17, 30, 0), unix.GetDeviceLocalTime(""));
    }

    [Fact]
    public void NotificationsAreGroupedAsTodayYesterdayOrEarlier()
    {
        var saved = SystemTime.Now;
        try
        {
            // The clock is fixed at 00:10 on 5 March. So 00:01 counts as today, while 23:59 on the
            // 4th, only eleven minutes earlier, is already yesterday.
            SystemTime.Now = () => new DateTime(2024, 3, 5, 0, 10, 0);

            Assert.Equal(DayType.TODAY, new NotificationFirmwareUIMessage { DateTime = new DateTime(2024, 3, 5, 0, 1, 0) }.DayType);
            Assert.Equal(DayType.YESTERDAY, new NotificationFirmwareUIMessage { DateTime = new DateTime(2024, 3, 4, 23, 59, 0) }.DayType);
            Assert.Equal(DayType.OTHER_DAY, new NotificationFirmwareUIMessage { DateTime = new DateTime(2024, 3, 3, 12, 0, 0) }.DayType);
        }
        finally
        {
            // SystemTime.Now is static and shared by every test, so the real clock is put back
            // even when an assertion fails.
            SystemTime.Now = saved;
        }
    }

    [Fact]
    public void DurationsShowDaysAndHoursOrMinutesAndSeconds()
    {
        Assert.Equal("1d 2h 05m", new TimeSpan(1, 2, 5, 0).GetDurationString());
        Assert.Equal("2h 05m", new TimeSpan(2, 5, 0).GetDurationString());
        // Under an hour the text switches to minutes and seconds. Minutes that follow hours are
        // padded to two digits (05m), but leading minutes are not (3m).
        Assert.Equal("3m 20s", new TimeSpan(0, 3, 20).GetDurationString());
    }

    [Fact]
    public void AControlsBarIsItsShareOfTheChartsWindow()
    {
        var start = new DateTime(2024, 1, 1, 8, 0, 0);
        var control = new Control { StartDateUtcUi = start, EndDateUtcUi = start.AddHours(3) };

        // Three hours from 08:00 are 3/24 = 12.5% of a whole-day window and 3/12 = 25% of a
        // half-day one.
        Assert.Equal("12.5%", control.LivePercentage(TimeWindowEnum.WholeDay));
        Assert.Equal("25%", control.LivePercentage(TimeWindowEnum.HalfDay));
    }
}
