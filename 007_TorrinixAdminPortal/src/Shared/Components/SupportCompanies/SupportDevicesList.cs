/*
 * Renders a support company's device grid. BuildRenderTree wraps the grid in a MudPaper panel, and
 * BuildDataGrid supplies the items, loading state, row clicks, mobile sort options, a toolbar and
 * columns built by the other private methods. Device data, sort flags, localization and deletion
 * state are inherited from ManageDetailDevices, so this class only decides the layout and how a
 * removal reaches the server. Each column header reads the current sort direction when it renders.
 * A per-row button calls the inherited OpenComfirmDialogAsync, and the server request for a
 * removal comes from the RemoveDeviceFromServerAsync override.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageDevices;
using Torrinix.AdminPortal.Services.SupportCompany;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudBlazor.Utilities;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Shared.Components.SupportCompanies;

public class SupportDevicesList : ManageDetailDevices
{
    /// <summary>
    /// Raw SVG markup handed to MudIcon in DeleteCell. Its 78 by 92 size matches the ViewBox passed
    /// there, and stroke and fill are set to currentColor there, so the icon follows the button's
    /// text color.
    /// </summary>
    private const string DeleteIcon = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    /// <summary>
    /// Filled by Blazor injection. The default! initializer only silences the null warning until
    /// then.
    /// </summary>
    [Inject]
    protected ISupportService SupportService { get; set; } = default!;

    /// <summary>
    /// Set by the parent component and returned by the IsAdmin override.
    /// </summary>
    [Parameter]
    public bool IsSupportAdmin { get; set; }
    
    /// <summary>
    /// Admin status comes straight from the parent's parameter, not from anything worked out here.
    /// </summary>
    protected override bool IsAdmin() => IsSupportAdmin;

    /// <summary>
    /// Removes the device from the support company named by the inherited guidId. The
    /// null-forgiving operator means guidId must be set before any removal is requested. The
    /// ServiceResult goes back to the caller unchanged.
    /// </summary>
    protected override async Task<ServiceResult> RemoveDeviceFromServerAsync(Device device)
    {
        return await SupportService.RemoveDeviceAsync(guidId!, device.Id);
    }

    /// <summary>
    /// Sequence numbers are literal constants, which Blazor's diffing relies on. Each nested
    /// RenderFragment starts again at 0 because it writes to its own builder. The grid is passed as
    /// MudPaper's ChildContent, so it renders inside the panel.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "support-devices-list mb-1 d-flex flex-column flex-grow-1");
        builder.OpenComponent<MudPaper>(2);
        builder.AddComponentParameter(3, "Class", "d-flex flex-column flex-grow-1 gap-0");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildDataGrid);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildDataGrid(RenderTreeBuilder builder)
    {
        // The ascending flags are read when this list is built, so the list is rebuilt on every
        // render to show the current direction. Only serial number and address are offered here,
        // while the model can be sorted from its column header.
        var mobileSort = new List<HeaderSort>
        {
            new HeaderSort((string)Loc["serialNumber"], filter.IsSerialNumberAsc, () => SortBySerialNumber(), false),
            new HeaderSort((string)Loc["address"], filter.IsAddressAsc, () => SortByAddress(), false)
        };

        builder.OpenComponent<MyDataGrid<Device>>(0);
        builder.AddComponentParameter(1, "Items", Devices);
        builder.AddComponentParameter(2, "Breakpoint", Breakpoint.Sm);
        builder.AddComponentParameter(3, "Dense", true);
        builder.AddComponentParameter(4, "Loading", IsLoading);
        // Passing this as the receiver makes Blazor re-render the component after the inherited
        // RowClick handler runs.
        builder.AddComponentParameter(5, "RowClick", EventCallback.Factory.Create<DataGridRowClickEventArgs<Device>>(this, RowClick));
        builder.AddComponentParameter(6, "MobileSort", mobileSort);
        builder.AddComponentParameter(7, "NoRecordsMessage", (string)Loc["nodevices"]);
        builder.AddComponentParameter(8, "LoadingMessage", (string)Loc["common.loadingDots"]);
        builder.AddAttribute(9, "ToolBarContent", (RenderFragment)BuildToolBar);
        builder.AddAttribute(10, "Columns", (RenderFragment)BuildColumns);
        builder.CloseComponent();
    }

    private void BuildToolBar(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-column flex-1");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex flex-row mt-3 mb-3");

        builder.OpenComponent<MudText>(4);
        builder.AddComponentParameter(5, "Typo", Typo.body2);
        builder.AddComponentParameter(6, "Class", "ml-5 mr-3");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(content => content.AddContent(0, (string)Loc["assignedDevices"])));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\n                        ");

        builder.OpenComponent<MudText>(9);
        builder.AddComponentParameter(10, "Typo", Typo.h5);
        // Count() enumerates Devices on each toolbar render, so the number always matches the
        // items handed to the grid.
        builder.AddAttribute(11, "ChildContent", (RenderFragment)(content => content.AddContent(0, Devices.Count())));
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\n                        ");

        builder.OpenComponent<MudText>(13);
        builder.AddComponentParameter(14, "Typo", Typo.body2);
        builder.AddComponentParameter(15, "Class", "ml-8");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(content => content.AddContent(0, (string)Loc["support.deviceList.description"])));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// The three data columns name their Device fields as plain strings, so renaming a property
    /// does not update them. The fourth column has no field and only holds the remove button.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MyColumn<Device>>(0);
        builder.AddComponentParameter(1, "Field", "SerialNumber");
        builder.AddComponentParameter(2, "Title", (string)Loc["serialNumber"]);
        // The getter lambda, not the flag's current value, is passed, so the header shows the
        // direction at the moment it renders.
        builder.AddAttribute(3, "HeaderTemplate", SortableHeader("serialNumber", SortBySerialNumber, () => filter.IsSerialNumberAsc));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n                ");

        builder.OpenComponent<MyColumn<Device>>(5);
        builder.AddComponentParameter(6, "Field", "Location");
        builder.AddComponentParameter(7, "Title", (string)Loc["address"]);
        builder.AddAttribute(8, "HeaderTemplate", SortableHeader("address", SortByAddress, () => filter.IsAddressAsc));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\n                ");

        builder.OpenComponent<MyColumn<Device>>(10);
        builder.AddComponentParameter(11, "Field", "SelmelixModel");
        builder.AddComponentParameter(12, "Title", (string)Loc["model"]);
        builder.AddComponentParameter(13, "CellStyle", "white-space: nowrap;");
        builder.AddAttribute(14, "HeaderTemplate", SortableHeader("model", SortByModel, () => filter.IsModelAsc));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\n                ");

        builder.OpenComponent<MyColumn<Device>>(16);
        builder.AddAttribute(17, "CellTemplate", (RenderFragment<MyCellContext<Device>>)DeleteCell);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a header fragment for one column. sortValue is a delegate and not a bool so the
    /// direction is read at render time and not frozen when the columns were built. Headers are
    /// disabled while IsLoading is true.
    /// </summary>
    private RenderFragment<MyHeaderContext<Device>> SortableHeader(string titleKey, Action sortAction, Func<bool?> sortValue)
    {
        return context => builder =>
        {
            builder.OpenComponent<MyHeader>(0);
            builder.AddComponentParameter(1, "Title", (string)Loc[titleKey]);
            builder.AddComponentParameter(2, "Disabled", IsLoading);
            builder.AddComponentParameter(3, "SortAction", EventCallback.Factory.Create(this, sortAction));
            builder.AddComponentParameter(4, "Value", sortValue());
            builder.AddComponentParameter(5, "Sortable", true);
            builder.CloseComponent();
        };
    }

    private RenderFragment DeleteCell(MyCellContext<Device> context) => builder =>
    {
        // When deletion is not allowed the cell renders nothing, so the column stays in place but
        // is empty.
        if (!IsDeletable())
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "pr-md-4 mr-n2 mr-sm-0 buttons");
        builder.OpenComponent<MyProgressButton>(2);
        // A device counts as being deleted when its Id is a key in isDeletingByDeviceId, so only
        // rows with a removal in progress show the deleting text.
        builder.AddComponentParameter(3, "Loading", isDeletingByDeviceId.ContainsKey(context.Item.Id));
        builder.AddComponentParameter(4, "LoadingText", (string)Loc["common.button.deleting"]);
        builder.AddComponentParameter(5, "Class", "mud-button-text-error-lighten");
        builder.AddComponentParameter(6, "Variant", Variant.Text);
        builder.AddComponentParameter(7, "DropShadow", false);
        // The lambda captures this row's device, so the dialog opens for the clicked item and not
        // for whichever row rendered last.
        builder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenComfirmDialogAsync(context.Item)));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(0);
            content.AddComponentParameter(1, "Class", "mr-2");
            content.AddComponentParameter(2, "Typo", Typo.h3);
            content.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["common.button.remove"])));
            content.CloseComponent();
            content.AddMarkupContent(4, "\n                                    ");
            content.OpenComponent<MudIcon>(5);
            // The ViewBox repeats the SVG's own viewBox so the icon scales without cropping.
            content.AddComponentParameter(6, "Icon", DeleteIcon);
            content.AddComponentParameter(7, "Style", "stroke:currentColor; fill:currentColor");
            content.AddComponentParameter(8, "ViewBox", "0 0 78 92");
            content.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    };
}
