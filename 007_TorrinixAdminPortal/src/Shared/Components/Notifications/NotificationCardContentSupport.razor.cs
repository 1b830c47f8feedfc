/*
 * Renders the body of a single support notification inside a day card. It shows a heading with the
 * notification time, then a row with the count of updated devices. A second row with the count of
 * devices not updated appears only when that count is above zero. The counts go into the label,
 * and the value is left empty.
 */
using Torrinix.AdminPortal.Models.Notification;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Notifications
{
    public class NotificationCardContentSupport : SelmelixComponent
    {
        //################################################################
        //
        // Parameters
        //
        //################################################################
        #region Parameters

        [Parameter] public NotificationSupportUIMessage Notification { get; set; }

        #endregion Parameters

        //################################################################
        //
        // Overrides
        //
        //################################################################
        #region Overrides

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Class", "mb-2");
            builder.AddAttribute(2, "Typo", Typo.h5);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(textBuilder =>
            {
                textBuilder.AddContent(0, Loc["supportUpdated"].Value);
                textBuilder.AddContent(1, " ");
                // The same 12-hour time format as the firmware card, for example "- 02:05:09 PM".
                textBuilder.AddContent(2, Notification.DateTime.ToString("- hh:mm:ss tt"));
            }));
            builder.CloseComponent();

            builder.OpenComponent<LabelValue>(4);
            builder.AddAttribute(5, "Class", "notification-label-value");
            // The count and its localized text form the label, with an empty value. For example, 5
            // gives "5 " followed by the localized "devicesUpdated" text. This row always shows,
            // even for zero.
            builder.AddAttribute(6, "Label", $"{Notification.NumberOfDevicesUpdated} {Loc["devicesUpdated"]}");
            builder.AddAttribute(7, "Value", "");
            builder.AddAttribute(8, "Direction", LabelValueDirection.ROW);
            builder.CloseComponent();

            // A zero or negative count hides the row entirely.
            if (Notification.NumberOfDevicesNotUpdated > 0)
            {
                builder.OpenComponent<LabelValue>(9);
                builder.AddAttribute(10, "Class", "notification-label-value");
                builder.AddAttribute(11, "Label", $"{Notification.NumberOfDevicesNotUpdated} {Loc["devicesNotUpdated"]}");
                builder.AddAttribute(12, "Value", "");
                builder.AddAttribute(13, "Direction", LabelValueDirection.ROW);
                builder.CloseComponent();
            }
        }

        #endregion Overrides
    }
}
