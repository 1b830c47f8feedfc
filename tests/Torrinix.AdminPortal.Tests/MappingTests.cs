/*
 * Checks the AutoMapper profile that the portal's pages use. The mapper comes from the same
 * service registrations the portal runs with, not from a profile built by hand. Each test maps one
 * server-side object (device details, a device list entry, the device list filter, a user) into
 * the portal's model. It then asserts the converted fields one by one, so a changed mapping fails
 * on the exact field it affects.
 */
using System.Globalization;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.GeoEncoding;
using Torrinix.Principals.Users;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The AutoMapper profile as the pages get it: IMapper from Program's registrations.</summary>
public class MappingTests
{
    /// <summary>
    /// Resolved once for the whole class from a fully built container, so every test sees the
    /// mapper configuration exactly as the portal registers it.
    /// </summary>
    private static readonly IMapper Mapper = PortalHost.Build().GetRequiredService<IMapper>();

    [Fact]
    public void DeviceDetailsShowTheDevicesHeartbeatInItsTimeZoneAndTheTimeSinceBoot()
    {
        // The formatted heartbeat text depends on culture, so the current culture is fixed to keep
        // the expected string stable on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Given in UTC; with the device's Toronto time zone, 17:30 UTC is expected as 12:30 local
        // time, five hours behind at that instant, in the DateTime asserted below.
        var heartbeat = new DateTimeOffset(2024, 3, 5, 17, 30, 0, TimeSpan.Zero);
        // The boot is set 26 × 60 + 25 = 1585 minutes before now, which the mapping is expected to
        // split into 1 day, 2 hours and 25 minutes, each as a string.
        var response = new DeviceDetailsResponse(
            lastBootDate: DateTimeOffset.UtcNow.AddMinutes(-(26 * 60 + 25)).ToUnixTimeSeconds(),
            lastHeartbeatDate: heartbeat.ToUnixTimeSeconds(),
            serialNumber: "SN-1",
            status: new SelmelixDeviceStatus(DeviceStatus.Degraded, degradedStatus: DegradedStatus.DcNotOperational),
            timeZone: "America/Toronto");

        var detail = Mapper.Map<DeviceDetail>(response);

        Assert.Equal(new DateTime(2024, 3, 5, 12, 30, 0), detail.LastHeartBeat);
        Assert.Equal("Tue, Mar 5th 2024", detail.LastHeartBeatStr);
        Assert.Equal(("1", "2", "25"), (detail.BootTimeDays, detail.BootTimeHours, detail.BootTimeMinutes));
        // Status and sub-status come out as the enum member names, not as numbers.
        Assert.Equal("Degraded", detail.Status);
        Assert.Equal("DcNotOperational", detail.SubStatus);
    }

    [Fact]
    public void DeviceListRowsTakeZoneAndPositionFromTheConfigurationAndShowNoStatusAsOffline()
    {
        // A device whose configuration carries its own zone and coordinates, so the row must
        // prefer the configuration's values.
        var configured = new SelmelixDevice(Guid.NewGuid(), new Point(45.5, -73.6), 0, "a", Guid.NewGuid(), "SN-1", 60,
            configuration: new SelmelixDeviceConfiguration(Guid.NewGuid(), true, latitude: 45.5, longitude: -73.6, timeZone: "America/Vancouver"),
            deviceStatus: new SelmelixDeviceStatus(DeviceStatus.InUse, lastUpdateDate: 1_700_000_000));
        // No configuration, no status and a null serial number, to exercise every fallback of the
        // mapping.
        var bare = new SelmelixDevice(Guid.NewGuid(), new Point(0, 0), 0, "b", Guid.NewGuid(), null!, 60);

        var row = Mapper.Map<Models.Device>(configured);
        var bareRow = Mapper.Map<Models.Device>(bare);

        Assert.Equal("America/Vancouver", row.TimeZone);
        Assert.Equal(45.5, row.GeoPosition.Latitude);
        Assert.Equal("InUse", row.Status);
        // The status's last update is Unix seconds and is expected as the matching UTC DateTime.
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1_700_000_000).UtcDateTime, row.LastUpdateDateTimeUtc);
        Assert.Equal("Offline", bareRow.Status);
        // With no configuration the zone falls back to Toronto, the missing status reads
        // "Offline", the null serial becomes empty and the position is (0, 0).
        Assert.Equal("America/Toronto", bareRow.TimeZone);
        Assert.Equal(string.Empty, bareRow.SerialNumber);
        Assert.Equal((0d, 0d), (bareRow.GeoPosition.Latitude, bareRow.GeoPosition.Longitude));
    }

    [Fact]
    public void DeviceListFilterBecomesTheServersFilter()
    {
        // Every filter field is set so each one can be matched against its differently named
        // counterpart on the server filter.
        var filter = new DeviceFilter { RowsPerPage = 25, Token = "next", ZipCode = "H2X", Status = DeviceStatus.Degraded, SerialNumber = "SN" };

        var query = Mapper.Map<SelmelixListFilter>(filter);

        Assert.Equal(25, query.PageSize);
        Assert.Equal("next", query.ContinuationToken);
        Assert.Equal("H2X", query.PostalCode);
        Assert.Equal(DeviceStatus.Degraded, query.DeviceStatus);
        Assert.Equal("SN", query.SerialNumber);
        // The serial order the header shows: ascending by default, descending once flipped.
        Assert.Equal((false, true), (query.InDescOrder, Mapper.Map<SelmelixListFilter>(new DeviceFilter { IsSerialAscOrder = false }).InDescOrder));
    }

    [Fact]
    public void UsersShowTheirDisplayNameWithoutCommasOrElseTheirMailName()
    {
        // The display name contains a comma, which is expected to be dropped, leaving one space
        // between the two parts.
        var named = Mapper.Map<User>(new TorrinixUser(Guid.NewGuid(), Guid.NewGuid(), "ann@example.org", displayName: "Smith, Ann"));
        // No display name is given, so the user is expected to be shown by the part of the mail
        // address before the "@".
        var unnamed = Mapper.Map<User>(new TorrinixUser(Guid.NewGuid(), Guid.NewGuid(), "bob@example.org"));

        Assert.Equal("Smith Ann", named.DisplayName);
        Assert.Equal("ann@example.org", named.Email);
        Assert.Equal("bob", unnamed.DisplayName);
    }
}
