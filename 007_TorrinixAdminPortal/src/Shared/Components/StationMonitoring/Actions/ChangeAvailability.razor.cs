/*
 * Renders a device-availability card whose user picks an operative or inoperative state, confirms
 * it in a dialog, and then has the change sent through the device service. The render tree is
 * built by hand: BuildRenderTree wraps a card, and RenderCardBody fills it with a header, a
 * description, a status legend, the action select and a proceed button. The selection is held in
 * changeAvailabilityAction, which both the button's enabled state and the dialog text read.
 * Control flows from the select, to the button that opens the dialog, to Submit, which the dialog
 * receives as its "Submit" action.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

[Authorize]
public class ChangeAvailability : SelmelixComponent
{
    #region Params
    /// <summary>
    /// Raw identifier of the device; Submit parses it as a Guid, and the empty default fails that
    /// parse, so no request is sent.
    /// </summary>
    [Parameter]
    public string DeviceGuid { get; set; } = string.Empty;

    /// <summary>
    /// Read for its Status when the select options are rendered; the option code dereferences it
    /// without a null check.
    /// </summary>
    [Parameter]
    public DeviceDetail? Device { get; set; }

    /// <summary>
    /// Passed unchanged to the confirmation dialog as its "BackAction".
    /// </summary>
    [Parameter]
    public Action<DeviceActionEnum>? ShowComponentAction { get; set; }
    #endregion

    #region Properties

    /// <summary>
    /// Current select value; null means nothing is chosen, which keeps the proceed button disabled
    /// and makes Submit do nothing.
    /// </summary>
    OperationalStatus? changeAvailabilityAction;
    [Inject]
    protected IDeviceService? DeviceService { get; set; }

    /// <summary>
    /// Markup passed as the Icon parameter of the MudIcon in the info panel.
    /// </summary>
    const string InfoIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"18\" height=\"18\" viewBox=\"0 0 18 18\" fill=\"none\">\r\n\t\t\t\t\t\t<g clip-path=\"url(#clip0_776_2104)\">\r\n\t\t\t\t\t\t\t<path d=\"M9 16.5C13.1421 16.5 16.5 13.1421 16.5 9C16.5 4.85786 13.1421 1.5 9 1.5C4.85786 1.5 1.5 4.85786 1.5 9C1.5 13.1421 4.85786 16.5 9 16.5Z\" stroke=\"#0E69A4\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\" />\r\n\t\t\t\t\t\t\t<path d=\"M9 12V9\" stroke=\"#0E69A4\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\" />\r\n\t\t\t\t\t\t\t<path d=\"M9 6H9.009\" stroke=\"#0E69A4\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\" />\r\n\t\t\t\t\t\t</g>\r\n\t\t\t\t\t\t<defs>\r\n\t\t\t\t\t\t\t<clipPath id=\"clip0_776_2104\">\r\n\t\t\t\t\t\t\t\t<rect width=\"18\" height=\"18\" fill=\"white\" />\r\n\t\t\t\t\t\t\t</clipPath>\r\n\t\t\t\t\t\t</defs>\r\n\t\t\t\t\t</svg>";
    #endregion

    #region Methods

    /// <summary>
    /// Opens the confirmation dialog and hands it Submit, so the actual change only happens if the
    /// dialog invokes that action.
    /// </summary>
    void OpenProceedDialog()
    {
        // The label formats the localized "changeAvailability.popup" text with "on" for Operative,
        // "off" for Inoperative, or an empty string when nothing is selected.
        var dialogParameters = new DialogParameters()
        {
            {"BackAction",ShowComponentAction},
            {"ConfirmationLabel",string.Format(Loc["changeAvailability.popup"].Value,changeAvailabilityAction!=null?(changeAvailabilityAction==OperationalStatus.Operative?"on":"off"):string.Empty)},
            {"Submit",new Action(Submit)}
        };
        DialogService!.Show<ProceedDialog>(string.Empty, dialogParameters, ProceedDialogOption);
    }

    /// <summary>
    /// Sends the change only when DeviceGuid parses and an action is selected; otherwise it returns
    /// silently. Being async void, the caller cannot await it or observe exceptions from the
    /// service call.
    /// </summary>
    async void Submit()
    {
        if (Guid.TryParse(DeviceGuid, out Guid id) && changeAvailabilityAction != null)
            await DeviceService!.ChangeAvailabilityAsync(id, changeAvailabilityAction.Value);
    }
    #endregion

    #region Rendering

    /// <summary>
    /// Outer span carries the "change-availability" class around an outlined MudCard whose body
    /// comes from RenderCardBody.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "change-availability");
        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Outlined", true);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderCardBody);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Lays out the card as a header, divider, description, info panel, action select and proceed
    /// button; the sequence numbers are fixed per call site so Blazor can diff the siblings across
    /// renders.
    /// </summary>
    void RenderCardBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCardHeader>(0);
        builder.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
        {
            header.OpenComponent<MudText>(0);
            header.AddComponentParameter(1, "Typo", Typo.h2);
            header.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["changeAvailability"].Value)));
            header.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudDivider>(2);
        builder.AddComponentParameter(3, "DividerType", DividerType.Middle);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(4);
        builder.AddComponentParameter(5, "Class", "d-flex flex-md-row flex-column flex-grow-1 pb-0");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<LabelValue>(0);
            content.AddComponentParameter(1, "Label", Loc["changeAvailability.des"].Value);
            content.AddComponentParameter(2, "DefaultValue", "");
            content.AddComponentParameter(3, "Direction", LabelValueDirection.ROW);
            content.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(7);
        builder.AddComponentParameter(8, "Class", "pt-0 pb-0");
        builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderInfoPaper);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(10);
        builder.AddComponentParameter(11, "Class", "d-flex flex-md-row flex-column flex-grow-1");
        builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderActionSelect);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(13);
        builder.AddComponentParameter(14, "Class", "d-flex flex-column");
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudButton>(0);
            content.AddComponentParameter(1, "Class", "proceed-btn");
            content.AddComponentParameter(2, "Variant", Variant.Filled);
            content.AddComponentParameter(3, "Color", Color.Primary);
            content.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenProceedDialog));
            // The button is disabled until a value is selected; because the select is clearable,
            // clearing it disables the button again.
            content.AddComponentParameter(5, "Disabled", !changeAvailabilityAction.HasValue);
            content.AddAttribute(6, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["proceed"].Value)));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows the info icon in a row next to the status legend built by RenderStatusLegend.
    /// </summary>
    void RenderInfoPaper(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(0);
        builder.AddComponentParameter(1, "Elevation", 0);
        builder.AddComponentParameter(2, "Class", "info-card pa-3");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudStack>(0);
            paper.AddComponentParameter(1, "Row", true);
            paper.AddAttribute(2, "ChildContent", (RenderFragment)(row =>
            {
                row.OpenComponent<MudIcon>(0);
                row.AddComponentParameter(1, "Icon", InfoIcon);
                row.CloseComponent();

                row.OpenComponent<MudStack>(2);
                row.AddComponentParameter(3, "Spacing", 2);
                row.AddAttribute(4, "ChildContent", (RenderFragment)RenderStatusLegend);
                row.CloseComponent();
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a note and a two-row table mapping each availability choice to the device statuses it
    /// corresponds to.
    /// </summary>
    void RenderStatusLegend(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Typo", Typo.body2);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["changeAvailability.note"].Value)));
        builder.CloseComponent();

        builder.OpenElement(3, "table");

        builder.OpenElement(4, "tr");
        RenderLegendLabel(builder, "changeAvailability.on");
        // One cell per entry of DeviceExtensions.OnlineStatus, so this row grows or shrinks with
        // that collection.
        foreach (var status in DeviceExtensions.OnlineStatus)
            RenderStatusCell(builder, status);
        builder.CloseElement();

        builder.OpenElement(5, "tr");
        RenderLegendLabel(builder, "changeAvailability.off");
        // The off row always shows the Offline status and nothing else.
        RenderStatusCell(builder, DeviceStatus.Offline);
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Writes one table cell with the localized text for key followed by " :".
    /// </summary>
    void RenderLegendLabel(RenderTreeBuilder builder, string key)
    {
        // The region gives the helper its own sequence-number space, so its 0-based numbers do not
        // clash with the caller's numbers 3 to 5.
        builder.OpenRegion(6);
        builder.OpenElement(0, "td");
        builder.OpenComponent<MudText>(1);
        builder.AddComponentParameter(2, "Typo", Typo.body2);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(0, Loc[key].Value);
            text.AddContent(1, " :");
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Writes one table cell with a colored marker and the localized status name.
    /// </summary>
    void RenderStatusCell(RenderTreeBuilder builder, DeviceStatus status)
    {
        // Region scoping lets this helper be called repeatedly in the legend loop while reusing
        // the same inner sequence numbers.
        builder.OpenRegion(7);
        builder.OpenElement(0, "td");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "d-flex align-center gap-1");
        builder.OpenElement(3, "div");
        // The marker has no content; its look comes only from the CSS class DeviceExtensions.Color
        // returns for the status.
        builder.AddAttribute(4, "class", DeviceExtensions.Color(status));
        builder.CloseElement();
        builder.OpenComponent<MudText>(5);
        builder.AddComponentParameter(6, "Typo", Typo.body2);
        // Localizes by the enum member's name, so each DeviceStatus value needs a matching
        // resource key.
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc[status.ToString()].Value)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders a gray "action" label above a clearable select of nullable OperationalStatus values.
    /// </summary>
    void RenderActionSelect(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "label-value d-flex flex-column");

        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Class", "label");
        builder.AddComponentParameter(4, "Typo", Typo.h5);
        builder.AddComponentParameter(5, "Style", "color: " + Colors.Gray.Default);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["action"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<MudSelect<OperationalStatus?>>(7);
        builder.AddComponentParameter(8, "Clearable", true);
        builder.AddComponentParameter(9, "Class", "height-47 max-width-250");
        builder.AddComponentParameter(10, "Variant", Variant.Outlined);
        builder.AddComponentParameter(11, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(12, "value", changeAvailabilityAction);
        // The callback is created with this component as receiver, so Blazor re-renders it after
        // the assignment; the re-render is what updates the button's Disabled state.
        builder.AddComponentParameter(13, "valueChanged", EventCallback.Factory.Create<OperationalStatus?>(this, value => changeAvailabilityAction = value));
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(items =>
        {
            items.OpenComponent<MudSelectItem<OperationalStatus?>>(0);
            items.AddComponentParameter(1, "Value", (OperationalStatus?)OperationalStatus.Operative);
            // Operative cannot be chosen while the device's status already counts as online.
            items.AddComponentParameter(2, "Disabled", DeviceExtensions.IsOnline(Device!.Status));
            items.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["changeAvailability.on"].Value)));
            items.CloseComponent();

            items.OpenComponent<MudSelectItem<OperationalStatus?>>(4);
            items.AddComponentParameter(5, "Value", (OperationalStatus?)OperationalStatus.Inoperative);
            // Inoperative cannot be chosen while the device's status already counts as offline.
            items.AddComponentParameter(6, "Disabled", DeviceExtensions.IsOffline(Device!.Status));
            items.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["changeAvailability.off"].Value)));
            items.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }
    #endregion
}
