using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.SolarPanels;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The portal's device list (the paged Selmelix list with its filter) and the configuration of a station's
/// components (a solar panel definition added to the station and read back by its kind).
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceListTests(ServiceHarness harness)
{
    [Fact]
    public async Task PagedList_ShowsTheStation_AndAFilterExcludesIt()
    {
        var all = await harness.Admin.Devices.Selmelix.Request().GetPagedResultAsync(new SelmelixListFilter());
        var none = await harness.Admin.Devices.Selmelix.Request().GetPagedResultAsync(new SelmelixListFilter { SerialNumber = "no-such-serial" });

        Assert.Contains(all.Results, d => d.Id == harness.StationId);
        Assert.Empty(none.Results);
    }

    [Fact]
    public async Task SolarPanelDefinition_IsAddedToTheStation_AndReadBackByKind()
    {
        var devices = harness.Admin.Devices.Selmelix[harness.StationId].Devices;

        var added = await devices.Request().AddAsync(new SolarPanelDefinition());
        var read = await devices.Request().OfType<SolarPanel>().GetAsync();

        Assert.Contains(read, d => d.Id == added.Id);
    }
}
