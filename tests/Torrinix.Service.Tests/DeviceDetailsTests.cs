/*
 * Tests the device details and owner info requests. Each test gets a request builder for the
 * station's Selmelix device through Device(), sends a request as the administrator, checks with
 * the harness that the station received a request of the expected message type, and compares the
 * answer. A third test sends the same device update as a reader and as the administrator.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The device details page (006 DeviceService.GetDeviceDetailsAsync and GetCustomerInformationAsync): the device's
/// details and owner info, asked through the request builders of the signed-in administrator, are handed on by the
/// device's controller to the station, whose answer comes back.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceDetailsTests(ServiceHarness harness)
{
    /// <summary>
    /// Every test builds its request here, so ResetStation runs before any of that test's requests
    /// reach the station.
    /// </summary>
    private SelmelixDeviceController.RequestBuilder.SelmelixDeviceRequest<SelmelixDevice> Device()
    {
        harness.ResetStation();
        return harness.Admin.Devices.Selmelix[harness.StationId].Request();
    }

    [Fact]
    public async Task DeviceDetails_AreTheStationsOwn()
    {
        var device = Device();

        var details = await device.DeviceDetailsRequestAsync();

        // Checks that the details request went on to the station, by asking the harness for the
        // last station request of this message type.
        harness.LastStationRequest<DeviceDetailsRequestMessage>();
        var vertex = await device.GetAsync();
        Assert.Equal((vertex.SerialNumber, DeviceModel.AraDigitalTwin, DeviceStatus.OnlineHealthy), (details.SerialNumber, details.Model, details.Status.DeviceStatus));
        // The heartbeat must fall between the boot time and now, all in Unix seconds.
        Assert.InRange(details.LastHeartbeatDate, details.LastBootDate, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
    }

    [Fact]
    public async Task OwnerInfo_IsAnsweredByTheStation()
    {
        var owner = await Device().GetOwnerInfoAsync();

        harness.LastStationRequest<OwnerInfoRequestMessage>();
        // The station answers with a default-constructed OwnerInfoResponse.
        Assert.Equal(new OwnerInfoResponse(), owner);
    }

    [Fact]
    public async Task EdgeDeviceUpdate_IsRefusedToAUserWithoutTheRightToManageTheStationsDevices()
    {
        var station = await Device().GetAsync();
        var reader = await harness.SignInAsync(ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword);

        // The reader's update throws, while the administrator's identical update of the same
        // record succeeds. This shows the refusal comes from the user's rights and not from the
        // payload.
        await Assert.ThrowsAsync<Graph.RequestException>(() => reader.GraphClient.Devices.Selmelix[harness.StationId].Devices.Request().UpdateDeviceAsync(station));
        Assert.True(await harness.Admin.Devices.Selmelix[harness.StationId].Devices.Request().UpdateDeviceAsync(station));
    }
}
