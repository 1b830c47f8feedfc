/*
 * Renders the device list of one group as a data grid inside a paper panel, built by hand in
 * render-tree code rather than markup. The page flow comes from ManageDetailDevices: this subclass
 * supplies the admin check and the server call that removes a device, and it draws the grid. The
 * grid reads state that the base keeps (Devices, filter, IsLoading, UserIsAdmin,
 * isDeletingByDeviceId) on every render. Sort buttons and row clicks go back to base handlers, so
 * a re-render shows the changed state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageDevices;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Shared.Components;
public class GroupDevicesList : ManageDetailDevices
{
    /// <summary>
    /// Inline SVG markup handed to MudIcon as its Icon value; the ViewBox given at the icon must
    /// match this markup's viewBox of "0 0 78 92".
    /// </summary>
    private const string TrashIcon = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    [Inject]
    protected IGroupService GroupService { get; set; }

    /// <summary>
    /// Decides admin rights from the roles in AppStorage for the group that guidId identifies,
    /// using the IsGroupOrSupportAdmin extension.
    /// </summary>
    protected override bool IsAdmin()
        => guidId.IsGroupOrSupportAdmin(AppStorage.UserGroupRoles);

    /// <summary>
    /// Sends a one-element collection, so each click removes exactly one device; the ServiceResult
    /// is passed back to the base class unchanged.
    /// </summary>
    protected override async Task<ServiceResult> RemoveDeviceFromServerAsync(Device device)
        => await GroupService.RemoveDevicesAsync(guidId, [device.Id]);

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diffing can match frames between renders;
    /// each RenderFragment below starts again at 0 because it builds its own frame range.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "devices-list mb-1 d-flex flex-column flex-grow-1");
        builder.OpenComponent<MudPaper>(2);
        builder.AddComponentParameter(3, "Class", "d-flex flex-column flex-grow-1 gap-0");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderGrid);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderGrid(RenderTreeBuilder builder)
    {
        // Rebuilt on each render so the mobile sort controls carry the current direction flags
        // from filter, not values captured at first render.
        var mobileSort = new List<HeaderSort>
        {
            new HeaderSort(Loc["serialNumber"].Value, filter.IsSerialNumberAsc, () => SortBySerialNumber(), false),
            new HeaderSort(Loc["address"].Value, filter.IsAddressAsc, () => SortByAddress(), false)
        };

        builder.OpenComponent<MyDataGrid<Device>>(0);
        builder.AddComponentParameter(1, "Items", Devices);
        builder.AddComponentParameter(2, "Breakpoint", Breakpoint.Sm);
        builder.AddComponentParameter(3, "Dense", true);
        builder.AddComponentParameter(4, "Loading", IsLoading);
        // Only admins get a pointer cursor, which hints that RowClick does something for them.
        builder.AddComponentParameter(5, "RowClass", UserIsAdmin ? "cursor-pointer" : "cursor-default");
        // Wrapping the base RowClick in an EventCallback tied to this component makes Blazor
        // re-render this component after the handler runs.
        builder.AddComponentParameter(6, "RowClick",
            EventCallback.Factory.Create<DataGridRowClickEventArgs<Device>>(this, new Action<DataGridRowClickEventArgs<Device>>(RowClick)));
        builder.AddComponentParameter(7, "MobileSort", (IEnumerable<HeaderSort>)mobileSort);
        builder.AddComponentParameter(8, "NoRecordsMessage", Loc["nodevices"].Value);
        builder.AddComponentParameter(9, "LoadingMessage", Loc["common.loadingDots"].Value);
        builder.AddAttribute(10, "ToolBarContent", (RenderFragment)RenderToolBar);
        builder.AddAttribute(11, "Columns", (RenderFragment)RenderColumns);
        builder.CloseComponent();
    }

    private void RenderToolBar(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-column flex-1");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex flex-row mt-3 mb-3");

        builder.OpenComponent<MudText>(4);
        builder.AddComponentParameter(5, "Typo", Typo.body2);
        builder.AddComponentParameter(6, "Class", "ml-5 mr-3");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(content => content.AddContent(0, Loc["assignedDevices"].Value)));
        builder.CloseComponent();

        builder.AddMarkupContent(8, " ");

        builder.OpenComponent<MudText>(9);
        builder.AddComponentParameter(10, "Typo", Typo.h5);
        // Devices.Count() enumerates the sequence on every render of the toolbar, so the number
        // always matches the items currently given to the grid.
        builder.AddAttribute(11, "ChildContent", (RenderFragment)(content => content.AddContent(0, Devices.Count())));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MyColumn<Device>>(0);
        builder.AddComponentParameter(1, "Field", "SerialNumber");
        builder.AddComponentParameter(2, "Title", Loc["serialNumber"].Value);
        // The direction is passed as a delegate so the header reads filter.IsSerialNumberAsc each
        // time it renders, after a sort has flipped it.
        builder.AddAttribute(3, "HeaderTemplate", SortableHeader("serialNumber", SortBySerialNumber, () => filter.IsSerialNumberAsc));
        builder.CloseComponent();

        builder.AddMarkupContent(4, " ");

        builder.OpenComponent<MyColumn<Device>>(5);
        builder.AddComponentParameter(6, "Field", "Location");
        builder.AddComponentParameter(7, "Title", Loc["address"].Value);
        builder.AddAttribute(8, "HeaderTemplate", SortableHeader("address", SortByAddress, () => filter.IsAddressAsc));
        builder.CloseComponent();

        builder.AddMarkupContent(9, " ");

        builder.OpenComponent<MyColumn<Device>>(10);
        builder.AddComponentParameter(11, "Field", "SelmelixModel");
        builder.AddComponentParameter(12, "Title", Loc["model"].Value);
        builder.AddComponentParameter(13, "CellStyle", "white-space: nowrap;");
        builder.AddAttribute(14, "HeaderTemplate", SortableHeader("model", SortByModel, () => filter.IsModelAsc));
        builder.CloseComponent();

        builder.AddMarkupContent(15, " ");

        // Has no Field or Title; its cells hold only the remove button.
        builder.OpenComponent<MyColumn<Device>>(16);
        builder.AddAttribute(17, "CellTemplate", RemoveButtonCell());
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a header template for one column: the localized title from titleKey, the sort
    /// handler, and the current direction from value(), where null, true and false are passed
    /// through unchanged. Sorting is disabled while IsLoading is true, so a second sort cannot
    /// start while the list is still loading.
    /// </summary>
    private RenderFragment<MyHeaderContext<Device>> SortableHeader(string titleKey, Action sortAction, Func<bool?> value)
        => context => builder =>
        {
            builder.OpenComponent<MyHeader>(0);
            builder.AddComponentParameter(1, "Title", Loc[titleKey].Value);
            builder.AddComponentParameter(2, "Disabled", IsLoading);
            builder.AddComponentParameter(3, "SortAction", EventCallback.Factory.Create(this, sortAction));
            builder.AddComponentParameter(4, "Value", value());
            builder.AddComponentParameter(5, "Sortable", true);
            builder.CloseComponent();
        };

    private RenderFragment<MyCellContext<Device>> RemoveButtonCell()
        => context => builder =>
        {
            // When deletion is not allowed the cell renders nothing, but the column itself stays
            // in the grid.
            if (!IsDeletable())
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "pr-md-4 mr-n2 mr-sm-0 buttons");
            builder.OpenComponent<MyProgressButton>(2);
            // Spinner state is kept per device, so only the row whose Id is in
            // isDeletingByDeviceId shows the deleting text while other rows stay clickable.
            builder.AddComponentParameter(3, "Loading", isDeletingByDeviceId.ContainsKey(context.Item.Id));
            builder.AddComponentParameter(4, "LoadingText", Loc["common.button.deleting"].Value);
            builder.AddComponentParameter(5, "Class", "mud-button-text-error-lighten");
            builder.AddComponentParameter(6, "Variant", Variant.Text);
            builder.AddComponentParameter(7, "DropShadow", false);
            builder.AddComponentParameter(8, "OnClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenComfirmDialogAsync(context.Item)));
            builder.AddAttribute(9, "ChildContent", (RenderFragment)RenderRemoveButtonContent);
            builder.CloseComponent();
            builder.CloseElement();
        };

    private void RenderRemoveButtonContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Class", "mr-2");
        builder.AddComponentParameter(2, "Typo", Typo.h3);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, Loc["common.button.remove"].Value)));
        builder.CloseComponent();

        builder.AddMarkupContent(4, " ");

        builder.OpenComponent<MudIcon>(5);
        builder.AddComponentParameter(6, "Icon", TrashIcon);
        // currentColor makes the stroke and fill of the icon follow the button's text color, so
        // the icon takes the same error tint as the label.
        builder.AddComponentParameter(7, "Style", "stroke:currentColor; fill:currentColor");
        builder.AddComponentParameter(8, "ViewBox", "0 0 78 92");
        builder.CloseComponent();
    }
}
