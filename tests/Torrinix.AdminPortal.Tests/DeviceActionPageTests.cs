/*
 * Drives the portal's device action components through bUnit and checks what reaches the station.
 * Each test builds a portal over the ServiceHarness shared by the collection and renders one card.
 * It picks values in the card's MudSelects by invoking their ValueChanged callbacks, then proceeds
 * and confirms in the dialog. It then waits until the harness records the matching station
 * request. Some tests also read the result back through the harness's Admin client to show the
 * change took effect.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System.Reflection;
using Azure.Storage.Blobs;
using Bunit;
using Torrinix.Common.Azure.Storage;
using MudBlazor;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.HesApplications;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Shared.Components.Apps;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceControl;
using Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>
/// The device's action cards (reboot, availability, EV, digital twin, OS update, app hub) rendered with the portal's
/// services against the service stand-in; what they send reaches the registered, connected station (harness.StationRequests).
/// </summary>
[Collection(PortalPagesCollection.Name)]
public class DeviceActionPageTests(ServiceHarness harness)
{
    /// <summary>
    /// Every test starts here because the harness is shared by the whole collection. The seed is
    /// ensured and ResetStation is called before a fresh portal is created.
    /// </summary>
    private async Task<PortalPages.Portal> PortalAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        harness.ResetStation();
        return await PortalPages.CreateAsync(harness);
    }

    /// <summary>Chooses <paramref name="value"/> in a select of the card, as the user does.</summary>
    private static Task ChooseAsync<TComponent>(IRenderedComponent<TComponent> page, object select, object value) where TComponent : Microsoft.AspNetCore.Components.IComponent
    {
        // ValueChanged is an EventCallback whose type argument differs per select, so it is read
        // by reflection. Its generic argument picks the matching InvokeAsync overload, for example
        // ResetSubsystemType? for the reboot card. The value passed must be of that type, or
        // Invoke throws.
        var changed = select.GetType().GetProperty("ValueChanged")!.GetValue(select)!;
        // Running through page.InvokeAsync puts the call on the renderer's dispatcher, as a user's
        // choice would. The caller awaits the returned Task, so the card's change handler has
        // finished before the next step.
        return page.InvokeAsync(() => (Task)changed.GetType().GetMethod("InvokeAsync", [changed.GetType().GetGenericArguments()[0]])!.Invoke(changed, [value])!);
    }

    /// <summary>Proceeds on the card and confirms in the ProceedDialog.</summary>
    private static void ProceedAndConfirm<TComponent>(IRenderedComponent<TComponent> page, IRenderedComponent<MudDialogProvider> dialogs) where TComponent : Microsoft.AspNetCore.Components.IComponent
    {
        // The proceed button may still be disabled right after the choices, so the test waits
        // until it is enabled instead of clicking at once.
        page.WaitForAssertion(() => Assert.False(page.Find("button.proceed-btn").HasAttribute("disabled")));
        page.Find("button.proceed-btn").Click();
        // The confirm button is the one with class ml-4 inside .device-reboot-dialog. The OS
        // update test below confirms through the same selector.
        dialogs.WaitForElement(".device-reboot-dialog button.ml-4").Click();
    }

    [Fact]
    public async Task The_reboot_card_opened_from_the_actions_resets_the_chosen_subsystem_of_the_station()
    {
        await using var portal = await PortalAsync();
        var dialogs = portal.RenderDialogHost();
        DeviceActionEnum? shown = null;
        // ShowComponentAction only reports which card was chosen. The choice is captured in shown,
        // and the card itself is rendered separately below.
        var actions = portal.Render<DeviceActions>(p => p.Add(x => x.IsDeviceAdmin, true).Add(x => x.DeviceStatus, "OnlineHealthy").Add(x => x.ShowComponentAction, a => shown = a));
        var reboot = portal.Services.GetRequiredService<IStringLocalizer<SelmelixResources>>()["deviceReboot"].Value;
        // The item is matched by its localized text, so the test follows the resource string
        // rather than a fixed label.
        actions.FindAll(".mud-list-item").Single(i => i.TextContent.Contains(reboot)).Click();
        Assert.Equal(DeviceActionEnum.DeviceReboot, shown);

        var page = portal.Render<DeviceReboot>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString()).Add(x => x.ShowComponentAction, _ => { }));
        await ChooseAsync(page, page.FindComponent<MudSelect<ResetSubsystemType?>>().Instance, ResetSubsystemType.HomeEnergyMonitor);
        ProceedAndConfirm(page, dialogs);

        // The request leaves only after confirmation, so the check goes through portal.WaitFor
        // rather than running at once.
        portal.WaitFor(page, () =>
            Assert.Equal(ResetSubsystemType.HomeEnergyMonitor, harness.LastStationRequest<SelmelixResetRequestMessage>().Request.Target));
    }

    [Fact]
    public async Task The_availability_card_turns_the_station_off_and_its_status_shows_it()
    {
        await using var portal = await PortalAsync();
        harness.RunStation(out _);
        var dialogs = portal.RenderDialogHost();

        var page = portal.Render<ChangeAvailability>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString())
            .Add(x => x.Device, new DeviceDetail { Status = "Available" }).Add(x => x.ShowComponentAction, _ => { }));
        await ChooseAsync(page, page.FindComponent<MudSelect<OperationalStatus?>>().Instance, OperationalStatus.Inoperative);
        ProceedAndConfirm(page, dialogs);

        portal.WaitFor(page, () =>
            Assert.Equal(OperationalStatus.Inoperative, harness.LastStationRequest<ChangeAvailabilityGrainRequestMessage>().Request.OperationalStatus));
        // Beyond the request, the device details read back through the Admin client must now
        // report Offline.
        Assert.Equal(DeviceStatus.Offline, (await harness.Admin.Devices.Selmelix[harness.StationId].Request().DeviceDetailsRequestAsync()).Status.DeviceStatus);
    }

    [Fact]
    public async Task The_ev_card_starts_supercharging_the_ev_plugged_into_the_dc_outlet_and_returns_to_the_details()
    {
        await using var portal = await PortalAsync();
        harness.RunStation(out _);
        // An EV plugged into the DC charger (the digital twin's DC charger switched on).
        await harness.Admin.Devices.Selmelix[harness.StationId].Request().AlterDigitalTwinStateAsync(new AlterDigitalTwinStateRequest(
            new DigitalTwinState(evDcTransaction: new DigitalTwinTransactionState(true, 40))));
        var dialogs = portal.RenderDialogHost();
        DeviceActionEnum? shown = null;

        var page = portal.Render<EVChargeManagement>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString())
            .Add(x => x.Device, new DeviceDetail()).Add(x => x.EnergyFlow, new DeviceEnergy { EvDcChargingState = ChargingState.NotCharging })
            .Add(x => x.ShowComponentAction, a => shown = a));
        await ChooseAsync(page, page.FindComponent<MudSelect<ChargingTargetType?>>().Instance, ChargingTargetType.EVDC);
        // The card's actions (PhaseMode) are internal to the portal: its own reference to the select is taken.
        var phases = typeof(EVChargeManagement).GetField("mudSelectPhase", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(page.Instance)!;
        // The field holds a MudSelect of a nullable enum. Its generic argument is Nullable<T>, and
        // that one's argument is the enum T, so START_SUPERCHARGING is parsed into the card's own
        // enum without naming it.
        await ChooseAsync(page, phases, Enum.Parse(phases.GetType().GetGenericArguments()[0].GetGenericArguments()[0], "START_SUPERCHARGING"));
        ProceedAndConfirm(page, dialogs);

        portal.WaitFor(page, () =>
        {
            var start = harness.LastStationRequest<SelmelixStartPhaseRequestMessage>().Request;
            // Choosing EVDC and START_SUPERCHARGING must arrive as the Supercharging mode aimed at
            // the EVDC target, together with a success snackbar.
            Assert.Equal((ChargingModeType.Supercharging, ChargingTargetType.EVDC), (start.Mode, start.Target));
            Assert.Contains(portal.Services.GetRequiredService<ISnackbar>().ShownSnackbars, s => s.Severity == Severity.Success);
        });
        // Confirmed, the card gives way to the station's details again.
        Assert.Equal(DeviceActionEnum.NONE, shown);
    }

    [Fact]
    public async Task The_digital_twin_card_reads_the_state_and_sends_the_switched_charger()
    {
        await using var portal = await PortalAsync();

        var page = portal.Render<DigitalTwinBehavior>(p => p.Add(x => x.DeviceId, harness.StationId)
            .Add(x => x.DeviceDetail, new DeviceDetail { SerialNumber = "SN-1", Status = "Available" })
            .Add(x => x.IsAcConfiged, true).Add(x => x.IsDcConfiged, true));
        // Rendering the card makes it ask the station for its digital twin state. The next line
        // waits until the first switch is enabled before clicking it.
        portal.WaitFor(page, () => Assert.Contains(harness.StationRequests, r => r is GetDigitalTwinStateRequestMessage));
        page.WaitForAssertion(() => Assert.False(page.FindAll("button.switch-btn")[0].HasAttribute("disabled")));
        // The first switch is the AC charger's: the assertion below reads EvAcTransaction after
        // clicking it.
        page.FindAll("button.switch-btn")[0].Click();
        page.Find(".dt-behavior-card .mud-card-actions button").Click();

        // The station answers with its whole state, the charger's part altered: the change is confirmed and is the card's new baseline.
        portal.WaitFor(page, () =>
        {
            Assert.True(harness.LastStationRequest<AlterDigitalTwinStateRequestMessage>().Request.State.EvAcTransaction!.IsActive);
            Assert.Contains(portal.Services.GetRequiredService<ISnackbar>().ShownSnackbars, s => s.Severity == Severity.Success);
            // Once the answer arrives, the send button is disabled again, since nothing differs
            // from the new baseline.
            Assert.True(page.Find(".dt-behavior-card .mud-card-actions button").HasAttribute("disabled"));
        });
    }

    [Fact]
    public async Task The_os_update_card_sends_the_chosen_stored_firmware_to_the_station()
    {
        // A random version keeps this run's blob name apart from blobs left by earlier runs,
        // because this test never deletes what it uploads.
        var version = $"9.{Random.Shared.Next(100000, 999999)}";
        // UseDevelopmentStorage=true points at the local storage emulator. The container is
        // created if missing, so the test also runs against an empty emulator.
        var container = new BlobServiceClient("UseDevelopmentStorage=true").GetBlobContainerClient("firmware");
        await container.CreateIfNotExistsAsync();
        await container.UploadBlobAsync(AzureBlobHelper.GetFirmwareBlobName("Ara", "OS", version, "os.bin"), BinaryData.FromString("image"));
        await using var portal = await PortalAsync();
        var dialogs = portal.RenderDialogHost();

        var page = portal.Render<FirmwareUpdate>(p => p.Add(x => x.Id, harness.StationId.ToString())
            .Add(x => x.Device, new DeviceDetail { SerialNumber = "SN-1" }).Add(x => x.ShowComponentAction, _ => { }));
        // The type options are filled asynchronously, so the test waits until OS is among them
        // before choosing.
        portal.WaitFor(page, () => Assert.Contains("OS", page.FindComponents<MudSelectItem<string>>().Select(i => i.Instance.Value)));
        // The first select takes the firmware type and the second takes the version.
        await ChooseAsync(page, page.FindComponents<MudSelect<string>>()[0].Instance, "OS");
        await ChooseAsync(page, page.FindComponents<MudSelect<string>>()[1].Instance, version);
        page.WaitForAssertion(() => Assert.False(page.Find("button.align-self-end").HasAttribute("disabled")));
        page.Find("button.align-self-end").Click();
        dialogs.WaitForElement(".device-reboot-dialog button.ml-4").Click();

        portal.WaitFor(page, () =>
            Assert.Contains($"/Ara/OS/{version}/os.bin", harness.LastStationRequest<SelmelixUpdateFirmwareRequestMessage>().Request.Firmware.Location));
    }

    [Fact]
    public async Task An_app_chosen_in_the_app_hub_is_installed_on_the_station()
    {
        await using var portal = await PortalAsync();
        // A fresh name per run makes the markup checks match only this app, even when earlier runs
        // left others in the catalogue.
        var name = $"App {Guid.NewGuid():N}";
        var app = await harness.Admin.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition(name, appType: HesApplicationType.SolarForecast, category: Categories.Apps));
        // The version targets Ara, the model the tab is rendered for below. Its 0.29 price is what
        // the app's button must show as $0.29.
        await harness.Admin.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, "1.0.0",
            deviceModels: [DeviceModel.Ara], isLatest: true, price: new Price(0.29m), releaseDate: DateTimeOffset.UtcNow, trial: new Trial(30, Periods.Days)));
        portal.RenderDialogHost();

        // The app hub, as its button opens it (the tab opens on the station's installed apps when it has some).
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/devices/{harness.StationId}/apps?sub=hub");
        var page = portal.Render<AppsTab>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString()).Add(x => x.Model, DeviceModel.Ara).Add(x => x.DeviceModel, "Ara"));
        portal.WaitFor(page, () => Assert.Contains(name, page.Markup));
        Assert.Contains("$0.29", page.FindAll("button.app-btn").Single(b => b.TextContent.Contains(name)).TextContent);
        page.FindAll("button.app-btn").Single(b => b.TextContent.Contains(name)).Click();
        // The install button appears only after the app's own button has been clicked.
        page.WaitForElement("button.install").Click();

        portal.WaitFor(page, () => Assert.Contains(page.FindAll(".app-selected"), e => e.TextContent.Contains(name)));
        // Only installations not marked removed count, and a null IsRemoved counts as not removed.
        var installations = await harness.Admin.Devices.Selmelix[harness.StationId].Applications.Request().Where(x => x.IsRemoved != true || x.IsRemoved == null).GetAsync();
        Assert.Contains(installations, i => i.ApplicationId == app.Id && i.Configuration.IsInstalled);
    }
}
