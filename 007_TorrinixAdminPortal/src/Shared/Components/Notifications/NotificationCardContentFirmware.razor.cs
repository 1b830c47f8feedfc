/*
 * Renders the body of a single firmware notification inside a day card. A status that counts as
 * completed gets a heading and a long description, both looked up through localization keys built
 * from the status text. Any other status gets a generic "status updated" heading. Both headings
 * end with the notification time. Three label and value rows follow in every case: serial number,
 * OS version and status.
 */
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Notifications
{
    public class NotificationCardContentFirmware : SelmelixComponent
    {
        //################################################################
        //
        // Parameters
        //
        //################################################################
        #region Parameters

        [Parameter] public NotificationFirmwareUIMessage Notification { get; set; }

        #endregion Parameters

        //################################################################
        //
        // Overrides
        //
        //################################################################
        #region Overrides

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The extension takes the mapped status string. NotificationButton applies the same
            // check to the raw subscription payload.
            if (Notification.FirmwareStatus.IsCompletedStatus())
            {
                builder.OpenComponent<MudText>(0);
                builder.AddAttribute(1, "Class", "mb-2");
                builder.AddAttribute(2, "Typo", Typo.h5);
                builder.AddAttribute(3, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    // The key is built from the status text: for a status S it reads "osS" here
                    // and "osSLong" below, so each completed status needs both entries in the
                    // localization resources.
                    textBuilder.AddContent(0, Loc["os" + Notification.FirmwareStatus].Value);
                    textBuilder.AddContent(1, " ");
                    // A 12-hour time with seconds and an AM/PM designator after a leading dash.
                    // For example, 2:05:09 in the afternoon prints "- 02:05:09 PM" in an English
                    // culture.
                    textBuilder.AddContent(2, Notification.DateTime.ToString("- hh:mm:ss tt"));
                }));
                builder.CloseComponent();

                builder.OpenComponent<MudText>(4);
                builder.AddAttribute(5, "Class", "mb-2");
                builder.AddAttribute(6, "Typo", Typo.body2);
                builder.AddAttribute(7, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(0, Loc["os" + Notification.FirmwareStatus + "Long"].Value);
                }));
                builder.CloseComponent();
            }
            else
            {
                // Sequence numbers continue from the other branch, so each element keeps its own
                // number whichever branch runs.
                builder.OpenComponent<MudText>(8);
                builder.AddAttribute(9, "Class", "mb-2");
                builder.AddAttribute(10, "Typo", Typo.h5);
                builder.AddAttribute(11, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(0, Loc["osStatusUpdated"].Value);
                    textBuilder.AddContent(1, " ");
                    textBuilder.AddContent(2, Notification.DateTime.ToString("- hh:mm:ss tt"));
                }));
                builder.CloseComponent();
            }

            builder.OpenComponent<LabelValue>(12);
            builder.AddAttribute(13, "Class", "notification-label-value");
            builder.AddAttribute(14, "Label", $"{Loc["serialNumber"]} :");
            // The serial number row shows the actor name.
            builder.AddAttribute(15, "Value", Notification.ActorName);
            builder.AddAttribute(16, "Direction", LabelValueDirection.ROW);
            builder.CloseComponent();

            builder.OpenComponent<LabelValue>(17);
            builder.AddAttribute(18, "Class", "notification-label-value");
            builder.AddAttribute(19, "Label", $"{Loc["osVersion"]} :");
            // Name and version are joined with a single space; a null part leaves only the space
            // beside the other.
            builder.AddAttribute(20, "Value", Notification.FirmwareName + " " + Notification.FirmwareVersion);
            builder.AddAttribute(21, "Direction", LabelValueDirection.ROW);
            builder.CloseComponent();

            builder.OpenComponent<LabelValue>(22);
            builder.AddAttribute(23, "Class", "notification-label-value");
            builder.AddAttribute(24, "Label", $"{Loc["osStatus"]} :");
            // A null status shows as an empty value.
            builder.AddAttribute(25, "Value", Notification.FirmwareStatus ?? "");
            builder.AddAttribute(26, "Direction", LabelValueDirection.ROW);
            builder.CloseComponent();
        }

        #endregion Overrides
    }
}
