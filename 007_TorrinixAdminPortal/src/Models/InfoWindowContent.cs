/*
 * Builds the HTML fragment for a device's info window: a two-row table with serial number, model
 * and last update, then location, status with a coloured dot, and substatus, followed by an inline
 * style block. Device values are HTML-encoded and the labels come from the localizer. The markup
 * is split around the serial-number cell, so that cell becomes a link to the device page when
 * userIsReader is true and stays plain text otherwise.
 */
using System.Net;
using Torrinix.AdminPortal.Models.Resources;
using Microsoft.Extensions.Localization;

namespace Torrinix.AdminPortal.Models;

public static class InfoWindowContent
{
    public static string GetContent(Device device, IStringLocalizer<SelmelixResources> localizer,
        bool userIsReader)
    {
        // Stays empty for any StatusColor not listed below, including null, which leaves the dot's
        // background-color with no value.
        string colorString = "";

        switch (device.StatusColor)
        {
            case "green":
                colorString = "#14BD95";
                break;
            case "blue":
                colorString = "#0F7CE0";
                break;
            case "yellow":
                colorString = "#F0C500";
                break;
            case "orange":
                colorString = "#EB5526";
                break;
            case "lightgrey":
                colorString = "#ADADAD";
                break;
            case "grey":
                colorString = "#6B6B6B";
                break;
        }

        // Concatenating treats a null part as empty, so the data counts as missing only when both
        // parts are null or empty; a date of "" with a time of "12:00" still shows the time, under
        // an empty date line.
        var dataMissing = string.IsNullOrEmpty(device.LastUpdateDate + device.LastUpdateTime);
        var lastUpdateDate = WebUtility.HtmlEncode(dataMissing ? "-" : device.LastUpdateDate);
        var lastUpdateTime = WebUtility.HtmlEncode(dataMissing ? "" : device.LastUpdateTime);
        // A substatus is used as a localizer key, and only a null one falls back to "-".
        var subStatus = WebUtility.HtmlEncode(device.SubStatus is not null ? localizer[device.SubStatus] : "-");
        var model = WebUtility.HtmlEncode($"{device.SelmelixModel}");
        var location = WebUtility.HtmlEncode($"{device.Location}");
        // The cast turns the localized entry into its text before encoding; unlike the substatus,
        // a null status has no fallback.
        var status = WebUtility.HtmlEncode((string)localizer[device.Status]);
        var serialNumber = WebUtility.HtmlEncode($"{device.SerialNumber}");

        // The $$ raw string needs double braces for interpolation, so the single braces in the CSS
        // below stay literal.
        var firstPart = $$"""

<table class='info-window-content ma-3'>
    <tbody>
        <tr>
            <td>
                <div class='d-flex flex-column'>
                    <div class='title'>{{localizer["serialnumber"]}}</div>
                    <div>
""";
        var lastPart = $$"""
</div>
                </div>
            </td>
            <td>
                <div class='d-flex flex-column mx-5'>
                    <div class='title'>{{localizer["model"]}}</div>
                    <div>{{model}}</div>
                </div>
            </td>
            <td>
                <div class='d-flex flex-column'>
                    <div class='title'>{{localizer["lastupdate"]}}</div>
                    <div class='d-flex flex-column'>
                        <span>{{lastUpdateDate}}</span>
                        <span>{{lastUpdateTime}}</span>
                    </div>
                </div>
            </td>
        </tr>

        <tr class='mt-6'>
            <td style='max-width: 200px;'>
                <div class='d-flex flex-column'>
                    <div class='title'>{{localizer["location"]}}</div>
                    <div>{{location}}</div>
                </div>
            </td>
            <td>
                <div class='d-flex flex-column mx-5'>
                    <div class='title'>{{localizer["status"]}}</div>
                    <div class='info-chip d-flex flex-row'>
                        <div class='mr-2' style='width: 12px; height: 12px; border-radius: 50%; background-color: {{colorString}}'></div>
                        {{status}}
                    </div>
                </div>
            </td>
            <td>
                <div class='d-flex flex-column'>
                    <div class='title'>{{localizer["substatus"]}}</div>
                    <div>{{subStatus}}</div>
                </div>
            </td>
        </tr>
    </tbody>
</table>
<style>
.info-window-content {
    font-family: 'Poppins';
    font-size: 14px;
    font-weight: 400;
}

.info-window-content tr {
    vertical-align: baseline;
}

.info-chip {
    min-width: 175px;
    max-width: 175px;
    height: 32px;
    font-size: 14px;
    border-radius: 16px;
    color: var(--mud-palette-text-primary);
    border: 1px solid var(--mud-palette-lines-inputs);
    padding: 0 12px;
    align-items: center;
}

.title {
    font-weight: 500;
    font-size: 16px;
    line-height: 24px;
    margin-bottom: 5px;
}
</style>

""";

        // Only a user for whom userIsReader is true gets the serial number wrapped in a link to
        // /devices/{Id}; either way the serial number is already encoded.
        var deviceLink = userIsReader
            ? $"<a href='/devices/{device.Id}' style='text-decoration: underline'>{serialNumber}</a>"
            : serialNumber;

        // The serial-number cell's content sits exactly between the open div that firstPart ends
        // with and the closing div that lastPart starts with.
        return $"{firstPart}{deviceLink}{lastPart}";
    }
}
