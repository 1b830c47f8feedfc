/*
 * Renders a collapsible customer-information panel showing the customer's name and phone from the
 * Customer parameter and the device location from the Detail parameter. Nothing is stored between
 * renders: each render reads the current parameter values, and both parameters default to new
 * instances so the panel still renders when the parent passes neither.
 */
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    /// <summary>
    /// Display-only component with no event handlers; its output depends only on the two parameters
    /// and the localized labels.
    /// </summary>
    [Authorize]
    public class DeviceCustomer : SelmelixComponent
    {
        [Parameter]
        public Customer Customer { get; set; } = new Customer();

        [Parameter]
        public DeviceDetail Detail { get; set; } = new DeviceDetail();

        /// <summary>
        /// Sequence numbers are fixed literals so the diff can match frames across renders; keep
        /// them constant and unique within each builder when adding elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "device-customer");
            builder.OpenComponent<MudExpansionPanel>(3);
            builder.AddComponentParameter(4, "Class", "status-panel");
            builder.AddAttribute(5, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenElement(6, "div");
                title.AddAttribute(7, "class", "d-flex");
                title.OpenComponent<MudText>(9);
                title.AddComponentParameter(10, "Typo", Typo.h2);
                // The title holds only the localized heading, with no counts or badges.
                title.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, Loc["customerinfo"].Value)));
                title.CloseComponent();
                title.CloseElement();
            }));
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudStack>(14);
                content.AddComponentParameter(15, "Spacing", 2);
                content.AddComponentParameter(16, "Class", "pb-2");
                // Two rows separated by a middle divider: name and phone first, then location.
                content.AddAttribute(17, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudItem>(18);
                    stack.AddComponentParameter(19, "Class", "d-flex pt-2 ml-4 flex-row");
                    stack.AddAttribute(20, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<LabelValue>(21);
                        item.AddComponentParameter(22, "Label", Loc["customername"].Value);
                        // Values pass through as is, with no fallback text when the customer name
                        // or phone is empty.
                        item.AddComponentParameter(23, "Value", Customer.Name);
                        item.CloseComponent();
                        item.AddMarkupContent(24, "\n");
                        item.OpenComponent<LabelValue>(25);
                        item.AddComponentParameter(26, "Label", Loc["customerphone"].Value);
                        item.AddComponentParameter(27, "Value", Customer.Phone);
                        item.CloseComponent();
                    }));
                    stack.CloseComponent();
                    stack.AddMarkupContent(28, "\n");
                    stack.OpenComponent<MudDivider>(29);
                    stack.AddComponentParameter(30, "DividerType", DividerType.Middle);
                    stack.CloseComponent();
                    stack.AddMarkupContent(31, "\n");
                    stack.OpenComponent<MudItem>(32);
                    stack.AddComponentParameter(33, "Class", "d-flex ml-4 flex-row");
                    stack.AddAttribute(34, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<LabelValue>(35);
                        item.AddComponentParameter(36, "Label", Loc["location"].Value);
                        // Location comes from the device detail, not the customer, so it can be
                        // shown even when Customer holds only defaults.
                        item.AddComponentParameter(37, "Value", Detail.Location);
                        item.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
