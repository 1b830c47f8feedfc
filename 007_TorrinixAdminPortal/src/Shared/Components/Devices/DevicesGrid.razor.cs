/*
 * Renders the desktop device table: a span wrapping a MyDataGrid of Device rows whose items,
 * loading flag, filter, paging flags and column visibility all come from members inherited from
 * DevicesListBase. Six columns are declared inside the Columns fragment, and each one's Hidden
 * value is looked up in ColumnsDisplay under its DeviceListColumnsName key. The serial-number
 * column has a sortable header. Sorting, row clicks, page moves and page-size changes go back to
 * base-class handlers through EventCallbacks bound to this component, and the created grid is
 * captured into the inherited grid field.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Devices;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Devices
{
    /// <summary>
    /// Represents the component which contains devices grid.
    /// </summary>
    [Authorize]
    public class DevicesGrid : DevicesListBase
    {
        /// <summary>
        /// The tree is built by hand with fixed sequence numbers, and the renderer matches frames
        /// between renders by these numbers. Each number must therefore stay unique and unchanged
        /// for its position, and any added frame needs a number that collides with none already
        /// used here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "device-grid d-flex flex-column flex-grow-1");
            builder.AddAttribute(2, "b-h8zp696i6i");
            builder.OpenComponent<MyDataGrid<Device>>(3);
            builder.AddComponentParameter(4, "Items", devices);
            // The same IsLoading value goes to the grid, the mobile sort entry, the serial header
            // and the pager, so all of them show one load state within a single render.
            builder.AddComponentParameter(5, "Loading", IsLoading);
            // Narrow layouts get a single sort choice for serial number. It uses the same
            // Filter.IsSerialAscOrder flag and SortBySerialAsync handler as the column header, so
            // both reflect one order. The list is rebuilt on every render with the current
            // IsLoading.
            builder.AddComponentParameter(6, "MobileSort", new List<HeaderSort>
            {
                new HeaderSort(Loc["serialNumber"].Value, Filter.IsSerialAscOrder, async () => await SortBySerialAsync(), IsLoading)
            });
            builder.AddComponentParameter(7, "NoRecordsMessage", Loc["nodevices"].Value);
            builder.AddComponentParameter(8, "LoadingMessage", Loc["common.loadingDots"].Value);
            // With userIsReadable true the rows get cursor-pointer, otherwise cursor-default. This
            // affects styling only, since RowClick is bound on the next line whatever the flag
            // says.
            builder.AddComponentParameter(9, "RowClass", userIsReadable ? "cursor-pointer" : "cursor-default");
            // Binding with this as receiver means the component re-renders once the inherited
            // RowClick handler finishes.
            builder.AddComponentParameter(10, "RowClick", EventCallback.Factory.Create<DataGridRowClickEventArgs<Device>>(this, RowClick));
            builder.AddAttribute(11, "Columns", (RenderFragment)(columns =>
            {
                // No columns are emitted while ColumnsDisplay is empty, so the grid renders
                // without columns until the visibility map has entries.
                if (ColumnsDisplay.Count > 0)
                {
                    columns.OpenComponent<MyColumn<Device>>(12);
                    // The map value is passed straight to Hidden, so true hides the column. The
                    // key is the enum member's name, for example "serialNumber".
                    columns.AddComponentParameter(13, "Hidden", ColumnsDisplay[DeviceListColumnsName.serialNumber.ToString()]);
                    columns.AddComponentParameter(14, "Field", "SerialNumber");
                    columns.AddComponentParameter(15, "Style", "min-width: 150px");
                    columns.AddComponentParameter(16, "Accent", true);
                    // The header template ignores its context. On each render it reads
                    // Filter.IsSerialAscOrder as the sort value and IsLoading as Disabled, and it
                    // calls SortBySerialAsync when sorting is requested.
                    columns.AddAttribute(17, "HeaderTemplate", (RenderFragment<MyHeaderContext<Device>>)(context => header =>
                    {
                        header.OpenComponent<MyHeader>(18);
                        header.AddComponentParameter(19, "Title", Loc["serialNumber"].Value);
                        header.AddComponentParameter(20, "Disabled", IsLoading);
                        header.AddComponentParameter(21, "SortAction", EventCallback.Factory.Create(this, SortBySerialAsync));
                        header.AddComponentParameter(22, "Value", (bool?)Filter.IsSerialAscOrder);
                        header.AddComponentParameter(23, "Sortable", true);
                        header.CloseComponent();
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(24, "\n                ");
                    columns.OpenComponent<MyColumn<Device>>(25);
                    // Field is a plain string naming a Device member, so a renamed property is not
                    // caught at compile time and must be updated here by hand.
                    columns.AddComponentParameter(26, "Field", "SelmelixModel");
                    columns.AddComponentParameter(27, "Hidden", ColumnsDisplay[DeviceListColumnsName.deviceModel.ToString()]);
                    columns.AddComponentParameter(28, "Title", Loc["deviceModel"].Value);
                    columns.AddComponentParameter(29, "CellStyle", "white-space: nowrap;");
                    columns.CloseComponent();
                    columns.AddMarkupContent(30, "\n                ");
                    columns.OpenComponent<MyColumn<Device>>(31);
                    columns.AddComponentParameter(32, "Field", "Location");
                    columns.AddComponentParameter(33, "Hidden", ColumnsDisplay[DeviceListColumnsName.location.ToString()]);
                    columns.AddComponentParameter(34, "Title", Loc["location"].Value);
                    columns.CloseComponent();
                    columns.AddMarkupContent(35, "\n                ");
                    columns.OpenComponent<MyColumn<Device>>(36);
                    columns.AddComponentParameter(37, "Field", "Status");
                    columns.AddComponentParameter(38, "Hidden", ColumnsDisplay[DeviceListColumnsName.status.ToString()]);
                    columns.AddComponentParameter(39, "Title", Loc["status"].Value);
                    // The status cell always shows a StatusChip. A second localized line is added
                    // only when SubStatus is non-null, and SubStatus itself is used as the
                    // resource key, so the null check keeps a null key from reaching Loc.
                    columns.AddAttribute(40, "CellTemplate", (RenderFragment<MyCellContext<Device>>)(context => cell =>
                    {
                        cell.OpenComponent<StatusChip>(41);
                        cell.AddComponentParameter(42, "StatusColor", context.Item.StatusColor);
                        cell.AddComponentParameter(43, "Status", context.Item.Status);
                        cell.CloseComponent();
                        if (context.Item.SubStatus != null)
                        {
                            cell.OpenComponent<MudText>(44);
                            cell.AddComponentParameter(45, "Typo", Typo.body1);
                            cell.AddComponentParameter(46, "Class", "pl-4");
                            cell.AddAttribute(47, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddContent(48, Loc[context.Item.SubStatus].Value);
                            }));
                            cell.CloseComponent();
                        }
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(49, "\n                ");
                    columns.OpenComponent<MyColumn<Device>>(50);
                    columns.AddComponentParameter(51, "Field", "FirmwareVersion");
                    columns.AddComponentParameter(52, "Hidden", ColumnsDisplay[DeviceListColumnsName.osVersion.ToString()]);
                    columns.AddComponentParameter(53, "Style", "min-width:150px");
                    columns.AddComponentParameter(54, "Title", Loc["osVersion"].Value);
                    columns.CloseComponent();
                    columns.AddMarkupContent(55, "\n                ");
                    columns.OpenComponent<MyColumn<Device>>(56);
                    // Field stays LastUpdateDate, but the cell text is drawn by
                    // DateTimeWithTimeZone from LastUpdateDateTimeUtc and the device's own
                    // TimeZone.
                    columns.AddComponentParameter(57, "Field", "LastUpdateDate");
                    columns.AddComponentParameter(58, "Hidden", ColumnsDisplay[DeviceListColumnsName.lastUpdate.ToString()]);
                    columns.AddComponentParameter(59, "Title", Loc["lastUpdate"].Value);
                    columns.AddAttribute(60, "CellTemplate", (RenderFragment<MyCellContext<Device>>)(context => cell =>
                    {
                        cell.OpenComponent<DateTimeWithTimeZone>(61);
                        cell.AddComponentParameter(62, "InitialDateTimeUtc", context.Item.LastUpdateDateTimeUtc);
                        cell.AddComponentParameter(63, "TimeZone", context.Item.TimeZone);
                        cell.CloseComponent();
                    }));
                    columns.CloseComponent();
                }
            }));
            // The pager gets the filter cast to BaseFilter<Device> and the previousDisabled and
            // nextDisabled flags held by the base class. Its Next and Previous actions call the
            // base loaders, so page state lives only in the base.
            builder.AddAttribute(64, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MyDataGridPager<Device>>(65);
                pager.AddComponentParameter(66, "Filter", (BaseFilter<Device>)Filter);
                pager.AddComponentParameter(67, "Next", EventCallback.Factory.Create(this, LoadNextPageAsync));
                pager.AddComponentParameter(68, "Previous", EventCallback.Factory.Create(this, LoadPreviousPageAsync));
                pager.AddComponentParameter(69, "IsLoading", IsLoading);
                pager.AddComponentParameter(70, "PreviousDisabled", (bool?)previousDisabled);
                pager.AddComponentParameter(71, "NextDisabled", (bool?)nextDisabled);
                // The page sizes chosen in the pager arrive as an IEnumerable<int> and are handed
                // unchanged to RowPerPageChangedAsync.
                pager.AddComponentParameter(72, "OnRowPerPageChange", EventCallback.Factory.Create<IEnumerable<int>>(this, RowPerPageChangedAsync));
                pager.CloseComponent();
            }));
            // Stores the grid instance in the inherited grid field when the renderer creates it,
            // so base-class code can reach the grid directly.
            builder.AddComponentReferenceCapture(73, value => grid = (MyDataGrid<Device>)value);
            // The grid component is closed before the span because the builder requires closes in
            // the reverse order of the opens.
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
