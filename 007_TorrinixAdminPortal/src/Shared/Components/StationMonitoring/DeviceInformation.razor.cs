/*
 * Renders a device information panel for station monitoring from the Detail and Telemetry
 * parameters: a header, serial number and model, firmware versions with update status, last
 * heartbeat, boot time and temperature. BuildRenderTree builds the tree by hand, placing a
 * MudStack whose child content is BuildPanelContent, which hands each section to its own builder
 * method as a RenderFragment. Display strings come from small helper methods that format raw
 * device fields and look up labels through Loc. Sequence numbers are fixed constants that rise
 * across all builder methods, so Blazor's diffing can match frames between renders.
 */
using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

[Authorize]
public class DeviceInformation : SelmelixComponent
{
    /// <summary>
    /// Detail and Telemetry both default to empty instances, so the render code can read them
    /// before the parent supplies values; only GetTemperature also checks Telemetry for null.
    /// </summary>
    [Parameter]
    public DeviceDetail Detail { get; set; } = new DeviceDetail();
    [Parameter]
    public DeviceTelemetryModel Telemetry { get; set; } = new DeviceTelemetryModel();


    /// <summary>
    /// Builds a new list on every call and returns an empty list when Firmware or its version
    /// collection is null, so callers can always take Count or iterate.
    /// </summary>
    private List<IFirmwareVersion> SubsystemVersions()
    {
        return Detail.Firmware?.FirmwareVersions?.ToList() ?? [];
    }

    /// <summary>
    /// False when Firmware or its target status is null; otherwise true only for the five listed
    /// download-related statuses, and false for any other status value.
    /// </summary>
    private bool ShowCurrentOSUpdateStatus
    {
        get
        {
            var targetVersionStatus = Detail.Firmware?.TargetVersionStatus;
            if (!targetVersionStatus.HasValue) return false;

            return targetVersionStatus.Value
                is FirmwareStatus.Available
                or FirmwareStatus.Downloaded
                or FirmwareStatus.DownloadPaused
                or FirmwareStatus.DownloadScheduled
                or FirmwareStatus.Downloading;
        }
    }

    /// <summary>
    /// True when a nonblank target version differs from the current one by ordinal string
    /// comparison. For example, current "2.1" and target "2.2" gives true, while a target equal to
    /// the current version or a blank target gives false.
    /// </summary>
    private bool ShowTargetOSInfo => Detail.Firmware != null &&
                                    !string.IsNullOrWhiteSpace(Detail.Firmware.TargetVersion) &&
                                    Detail.Firmware.TargetVersion != Detail.Firmware.CurrentVersion;


    /// <summary>
    /// Appends "&lt;value&gt; &lt;unit&gt; " for each non-null part, using the singular key only
    /// when the value is exactly "1". Days "2", hours "1" and minutes null give "2 " + Loc["days"]
    /// + " 1 " + Loc["hr"] + " " + Loc["ago"]. When all parts are null the empty string is returned
    /// without the "ago" suffix.
    /// </summary>
    public string GetBootTime()
    {
        string bootTime = "";
        if (Detail.BootTimeDays != null)
        {
            string day = Detail.BootTimeDays.Equals("1") ? Loc["day"] : Loc["days"];
            bootTime = bootTime + Detail.BootTimeDays + " " + day + " ";
        }
        if (Detail.BootTimeHours != null)
        {
            string hour = Detail.BootTimeHours.Equals("1") ? Loc["hr"] : Loc["hrs"];
            bootTime = bootTime + Detail.BootTimeHours + " " + hour + " ";
        }
        if (Detail.BootTimeMinutes != null)
        {
            string minutes = Detail.BootTimeMinutes.Equals("1") ? Loc["minute"] : Loc["minutes"];
            bootTime = bootTime + Detail.BootTimeMinutes + " " + minutes + " ";
        }
        return string.IsNullOrEmpty(bootTime) ? bootTime : bootTime + Loc["ago"];
    }

    /// <summary>
    /// Each reading gets one decimal with the current culture's separator, so 21.46 becomes "21.5".
    /// The inside part ends with a space so both parts join cleanly. The result is empty when
    /// Telemetry is null or neither reading has a value.
    /// </summary>
    public string GetTemperature()
    {
        var inTemp = Telemetry != null && Telemetry.TemperatureIn.HasValue
            ? $"{Loc["in"]} : {Telemetry.TemperatureIn.Value.ToString("0.0")}°C "
            : "";
        var outTemp = Telemetry != null && Telemetry.TemperatureOut.HasValue
            ? $"{Loc["out"]} : {Telemetry.TemperatureOut.Value.ToString("0.0")}°C"
            : "";
        return inTemp + outTemp;
    }

    /// <summary>
    /// Blank or whitespace versions, including null from a missing Firmware, are shown as the
    /// Loc["Unknown"] text.
    /// </summary>
    public string GetOSVersionInfo(string osVersion)
    {
        return string.IsNullOrWhiteSpace(osVersion) ? Loc["Unknown"] : osVersion;
    }

    /// <summary>
    /// A null timestamp gives an empty string. Otherwise the value and the device time zone go to
    /// the GetDeviceLocalTimeString extension, which interprets the format pattern.
    /// </summary>
    public string GetFirmwareDate(long? dateValue, string timeZone)
    {
        return dateValue.HasValue ? dateValue.GetDeviceLocalTimeString("ddd, MMM dnn yyyy h:mm tt TZ", timeZone) : string.Empty;
    }

    /// <summary>
    /// Builds a resource key from the status text, so "Downloading" looks up
    /// "firmware.status.Downloading". Blank input skips the lookup and returns empty.
    /// </summary>
    public string GetFirmwareStatusDisplay(string firmwareStatus)
    {
        return string.IsNullOrWhiteSpace(firmwareStatus) ? string.Empty : Loc[$"firmware.status.{firmwareStatus}"];
    }

    /// <summary>
    /// Sequence numbers 0 to 3 belong to this outer frame, and the child methods continue from 4.
    /// New frames should take unused numbers rather than renumber existing ones, because diffing
    /// matches frames by these constants.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Spacing", 2);
        builder.AddComponentParameter(2, "Class", "flex-grow-1 pt-2 pb-2 status-panel");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildPanelContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out, in order: the header, a full-width divider, the identity row, a middle divider,
    /// the firmware block, another middle divider, then the heartbeat and uptime rows. The jumps in
    /// sequence numbers (17 to 25, 31 to 82, 88 to 98) leave room for the numbers used inside
    /// BuildIdentity, BuildFirmware and BuildHeartbeat.
    /// </summary>
    private void BuildPanelContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenComponent<MudText>(6);
            header.AddComponentParameter(7, "Typo", Typo.h2);
            header.AddComponentParameter(8, "Class", "my-2 ml-4");
            header.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(10, (string)Loc["information"])));
            header.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\n    ");

        builder.OpenComponent<MudDivider>(12);
        builder.AddComponentParameter(13, "DividerType", DividerType.FullWidth);
        builder.CloseComponent();
        builder.AddMarkupContent(14, "\n    ");

        builder.OpenComponent<MudItem>(15);
        builder.AddComponentParameter(16, "Class", "d-flex flex-md-row flex-column ml-4");
        builder.AddAttribute(17, "ChildContent", (RenderFragment)BuildIdentity);
        builder.CloseComponent();
        builder.AddMarkupContent(25, "\n\n    ");

        builder.OpenComponent<MudDivider>(26);
        builder.AddComponentParameter(27, "DividerType", DividerType.Middle);
        builder.CloseComponent();
        builder.AddMarkupContent(28, "\n\n    ");

        builder.OpenComponent<MudItem>(29);
        builder.AddComponentParameter(30, "Class", "d-flex flex-column flex-grow-1 ml-4");
        builder.AddAttribute(31, "ChildContent", (RenderFragment)BuildFirmware);
        builder.CloseComponent();
        builder.AddMarkupContent(82, "\n\n    ");

        builder.OpenComponent<MudDivider>(83);
        builder.AddComponentParameter(84, "DividerType", DividerType.Middle);
        builder.CloseComponent();
        builder.AddMarkupContent(85, "\n    ");

        builder.OpenComponent<MudItem>(86);
        builder.AddComponentParameter(87, "Class", "d-flex flex-md-row flex-column flex-grow-1 ml-4");
        builder.AddAttribute(88, "ChildContent", (RenderFragment)BuildHeartbeat);
        builder.CloseComponent();
        builder.AddMarkupContent(98, "\n    ");

        builder.OpenComponent<MudItem>(99);
        builder.AddComponentParameter(100, "Class", "d-flex flex-md-row flex-column flex-grow-1 ml-4");
        builder.AddAttribute(101, "ChildContent", (RenderFragment)BuildUptime);
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows serial number and model as two label/value pairs, using sequence numbers 18 to 24
    /// reserved by the caller.
    /// </summary>
    private void BuildIdentity(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LabelValue>(18);
        builder.AddComponentParameter(19, "Label", (string)Loc["serialNumber"]);
        builder.AddComponentParameter(20, "Value", Detail.SerialNumber);
        builder.CloseComponent();
        builder.AddMarkupContent(21, "\n        ");
        builder.OpenComponent<LabelValue>(22);
        builder.AddComponentParameter(23, "Label", (string)Loc["model"]);
        builder.AddComponentParameter(24, "Value", Detail.SelmelixModel);
        builder.CloseComponent();
    }

    /// <summary>
    /// Always shows the current version and its update date. A subsystem panel appears only when
    /// subsystem versions exist. After that, at most one of two blocks follows: a single status
    /// row, or the target-version block with version, date and status.
    /// </summary>
    private void BuildFirmware(RenderTreeBuilder builder)
    {
        builder.OpenElement(32, "div");
        builder.AddAttribute(33, "class", "firmware-details-row");
        builder.OpenComponent<LabelValue>(35);
        builder.AddComponentParameter(36, "Label", (string)Loc["currentOSVersions"]);
        builder.AddComponentParameter(37, "Value", GetOSVersionInfo(Detail.Firmware?.CurrentVersion));
        builder.CloseComponent();
        builder.AddMarkupContent(38, "\n            ");
        builder.OpenComponent<LabelValue>(39);
        builder.AddComponentParameter(40, "Label", (string)Loc["osUpdatedate"]);
        builder.AddComponentParameter(41, "Value", GetFirmwareDate(Detail.Firmware?.FirmwareUpdateDate, Detail.TimeZone));
        builder.CloseComponent();
        builder.CloseElement();

        // The fragment below calls SubsystemVersions again when the expansion panel renders its
        // content, so it reads Detail as it stands at that time.
        if (SubsystemVersions().Count > 0)
        {
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "firmware-subsystem-row");
            builder.OpenComponent<MudExpansionPanel>(45);
            builder.AddAttribute(46, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenElement(47, "div");
                title.AddAttribute(48, "class", "subsystem-info-title");
                title.AddContent(50, (string)Loc["firmware.subsystem.os.versions"]);
                title.CloseElement();
            }));
            builder.AddAttribute(51, "ChildContent", (RenderFragment)(versions =>
            {
                versions.OpenElement(52, "div");
                versions.AddAttribute(53, "class", "subsystem-versions-container");
                // Every subsystem reuses sequence 55. Without keys, repeated frames are matched by
                // position in the list between renders.
                foreach (var subsystem in SubsystemVersions())
                {
                    versions.OpenComponent<LabelValue>(55);
                    versions.AddComponentParameter(56, "Class", "subsystem-cell");
                    versions.AddComponentParameter(57, "Label", subsystem.Name);
                    versions.AddComponentParameter(58, "Value", subsystem.Version);
                    versions.CloseComponent();
                }
                versions.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // This requires that no target block is shown, which keeps this status row from
        // duplicating the status row inside the target block.
        if (!ShowTargetOSInfo && ShowCurrentOSUpdateStatus)
        {
            builder.OpenElement(59, "div");
            builder.AddAttribute(60, "class", "firmware-details-row");
            builder.OpenComponent<LabelValue>(62);
            builder.AddComponentParameter(63, "Label", (string)Loc["firmware.os.version.status"]);
            // If Firmware is null the argument is null, and a null status converts to "", so both
            // cases display as empty.
            builder.AddComponentParameter(64, "Value", GetFirmwareStatusDisplay(Detail.Firmware?.TargetVersionStatus.ToString()));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // Inside this block the status row is shown whatever the status value is, unlike the
        // standalone row above.
        if (ShowTargetOSInfo)
        {
            builder.OpenElement(65, "div");
            builder.AddAttribute(66, "class", "firmware-details-row");
            builder.OpenComponent<LabelValue>(68);
            builder.AddComponentParameter(69, "Label", (string)Loc["firmware.target.os"]);
            builder.AddComponentParameter(70, "Value", GetOSVersionInfo(Detail.Firmware?.TargetVersion));
            builder.CloseComponent();
            builder.AddMarkupContent(71, "\n                ");
            builder.OpenComponent<LabelValue>(72);
            builder.AddComponentParameter(73, "Label", (string)Loc["firmware.target.os.update.date"]);
            builder.AddComponentParameter(74, "Value", GetFirmwareDate(Detail.Firmware?.TargetVersionStatusUpdateDate, Detail.TimeZone));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(75, "\n            ");
            builder.OpenElement(76, "div");
            builder.AddAttribute(77, "class", "firmware-details-row");
            builder.OpenComponent<LabelValue>(79);
            builder.AddComponentParameter(80, "Label", (string)Loc["firmware.target.os.version.status"]);
            builder.AddComponentParameter(81, "Value", GetFirmwareStatusDisplay(Detail.Firmware?.TargetVersionStatus.ToString()));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The label depends on whether the device status counts as online. The time is formatted in
    /// the device's time zone.
    /// </summary>
    private void BuildHeartbeat(RenderTreeBuilder builder)
    {
        string heartbeatLabel = Detail.Status.IsOnline() ? Loc["lastHeartbeat"] : Loc["lastUpdate"];
        string heartbeatTime = Detail.LastHeartBeat.GetLocalDateTimeFormatted("h:mm tt ", Detail.TimeZone, true);

        // Mobile and tablet layouts combine the relative text and the time into one value. Other
        // layouts use two entries, the second without a label. The early return keeps the second
        // layout's frames out of the tree.
        if (ScreenType.IsMobileTabletLayout())
        {
            builder.OpenComponent<LabelValue>(89);
            builder.AddComponentParameter(90, "Label", heartbeatLabel);
            builder.AddComponentParameter(91, "Value", Detail.LastHeartBeatStr + " " + heartbeatTime);
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<LabelValue>(92);
        builder.AddComponentParameter(93, "Label", heartbeatLabel);
        builder.AddComponentParameter(94, "Value", Detail.LastHeartBeatStr);
        builder.CloseComponent();
        builder.AddMarkupContent(95, "\n            ");
        builder.OpenComponent<LabelValue>(96);
        builder.AddComponentParameter(97, "Value", heartbeatTime);
        builder.CloseComponent();
    }

    /// <summary>
    /// Either value can be an empty string when boot-time parts or temperature readings are
    /// missing. The label is still rendered in that case.
    /// </summary>
    private void BuildUptime(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LabelValue>(102);
        builder.AddComponentParameter(103, "Label", (string)Loc["bootTime"]);
        builder.AddComponentParameter(104, "Value", GetBootTime());
        builder.CloseComponent();
        builder.AddMarkupContent(105, "\n        ");
        builder.OpenComponent<LabelValue>(106);
        builder.AddComponentParameter(107, "Label", (string)Loc["temperature"]);
        builder.AddComponentParameter(108, "Value", GetTemperature());
        builder.CloseComponent();
    }
}
