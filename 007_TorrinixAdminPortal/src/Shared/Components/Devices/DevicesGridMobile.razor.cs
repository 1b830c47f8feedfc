/*
 * Renders the narrow-screen device list with the same MyDataGrid items, loading state, row click
 * and pager wiring as the desktop grid. Instead of several columns, it emits a single column whose
 * cell template stacks location, serial number, model and status beside a trailing icon.
 * ColumnsDisplay only decides whether that one column appears; no per-field visibility is read.
 * Paging and page-size changes go back to DevicesListBase handlers through EventCallbacks bound to
 * this component, and the grid reference is captured into the inherited grid field.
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
    public class DevicesGridMobile : DevicesListBase
    {
        /// <summary>
        /// Sequence numbers here are independent of the desktop grid's. They must be unique within
        /// this method and keep the same number at each position across renders so the renderer can
        /// diff the frames.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "device-grid d-flex flex-column flex-grow-1");
            builder.AddAttribute(2, "b-j24nmjisjj");
            builder.OpenComponent<MyDataGrid<Device>>(3);
            builder.AddComponentParameter(4, "Items", devices);
            // IsLoading drives the grid and the pager from the same value, so both show the same
            // load state in one render. There is no mobile sort list here, unlike the desktop
            // grid.
            builder.AddComponentParameter(5, "Loading", IsLoading);
            builder.AddComponentParameter(6, "NoRecordsMessage", Loc["nodevices"].Value);
            builder.AddComponentParameter(7, "LoadingMessage", Loc["common.loadingDots"].Value);
            builder.AddComponentParameter(8, "RowClass", userIsReadable ? "cursor-default" : "cursor-pointer");
            // RowClick is bound with this as receiver, so this component re-renders after the
            // inherited handler completes.
            builder.AddComponentParameter(9, "RowClick", EventCallback.Factory.Create<DataGridRowClickEventArgs<Device>>(this, RowClick));
            builder.AddAttribute(10, "Columns", (RenderFragment)(columns =>
            {
                // While ColumnsDisplay is empty no column is emitted, so the list stays empty even
                // if devices has items.
                if (ColumnsDisplay.Count > 0)
                {
                    columns.OpenComponent<MyColumn<Device>>(11);
                    // The column sets no Field or Title, and all its content comes from this
                    // template. The template draws a horizontal MudStack with centered items and
                    // SpaceBetween, which puts the details on the left and the icon at the right
                    // edge.
                    columns.AddAttribute(12, "CellTemplate", (RenderFragment<MyCellContext<Device>>)(context => cell =>
                    {
                        cell.OpenComponent<MudStack>(13);
                        cell.AddComponentParameter(14, "Row", true);
                        cell.AddComponentParameter(15, "AlignItems", (AlignItems?)AlignItems.Center);
                        cell.AddComponentParameter(16, "Justify", (Justify?)Justify.SpaceBetween);
                        cell.AddComponentParameter(17, "Style", "width:100%");
                        cell.AddComponentParameter(18, "Class", "py-2 pl-4 pr-2");
                        cell.AddAttribute(19, "ChildContent", (RenderFragment)(row =>
                        {
                            row.OpenComponent<MudStack>(20);
                            // flex-grow-1 makes the details stack take all the width the icon does
                            // not use.
                            row.AddComponentParameter(21, "Class", "flex-grow-1");
                            row.AddAttribute(22, "ChildContent", (RenderFragment)(details =>
                            {
                                // Location is the first and heaviest line (body2, weight 600). The
                                // serial number and model follow in lighter grey text.
                                details.OpenComponent<MudText>(23);
                                details.AddComponentParameter(24, "Typo", Typo.body2);
                                details.AddComponentParameter(25, "Style", "font-weight:600");
                                details.AddAttribute(26, "ChildContent", (RenderFragment)(text =>
                                {
                                    text.AddContent(27, context.Item.Location);
                                }));
                                details.CloseComponent();
                                details.AddMarkupContent(28, "\n                                ");
                                details.OpenComponent<MudText>(29);
                                details.AddComponentParameter(30, "Typo", Typo.h5);
                                details.AddComponentParameter(31, "Style", "font-weight:500; color:#82888E;");
                                details.AddAttribute(32, "ChildContent", (RenderFragment)(text =>
                                {
                                    text.AddContent(33, context.Item.SerialNumber);
                                }));
                                details.CloseComponent();
                                details.AddMarkupContent(34, "\n                                ");
                                details.OpenComponent<MudText>(35);
                                details.AddComponentParameter(36, "Typo", Typo.body2);
                                details.AddComponentParameter(37, "Style", "font-weight:500; color:#777A7F;");
                                details.AddAttribute(38, "ChildContent", (RenderFragment)(text =>
                                {
                                    text.AddContent(39, context.Item.SelmelixModel);
                                }));
                                details.CloseComponent();
                                details.AddMarkupContent(40, "\n\n                                ");
                                // Status sits in its own row so the chip and any sub-status text
                                // appear side by side under the model line.
                                details.OpenComponent<MudStack>(41);
                                details.AddComponentParameter(42, "Row", true);
                                details.AddComponentParameter(43, "Class", "mt-nl");
                                details.AddAttribute(44, "ChildContent", (RenderFragment)(status =>
                                {
                                    status.OpenComponent<StatusChip>(45);
                                    status.AddComponentParameter(46, "StatusColor", context.Item.StatusColor);
                                    status.AddComponentParameter(47, "Status", context.Item.Status);
                                    status.CloseComponent();
                                    // SubStatus is used directly as the Loc resource key. It is
                                    // shown only when non-null, which keeps a null key out of the
                                    // localizer.
                                    if (context.Item.SubStatus != null)
                                    {
                                        status.OpenComponent<MudText>(48);
                                        status.AddComponentParameter(49, "Typo", Typo.body1);
                                        status.AddComponentParameter(50, "Class", "pl-4");
                                        status.AddAttribute(51, "ChildContent", (RenderFragment)(text =>
                                        {
                                            text.AddContent(52, Loc[context.Item.SubStatus].Value);
                                        }));
                                        status.CloseComponent();
                                    }
                                }));
                                details.CloseComponent();
                            }));
                            row.CloseComponent();
                            row.AddMarkupContent(53, "\n\n                            ");
                            row.OpenComponent<MudIcon>(54);
                            // Icon receives raw SVG path markup rather than a named MudBlazor icon
                            // constant, and that markup becomes the icon's drawn content.
                            row.AddComponentParameter(55, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M8.59 16.59L13.17 12 8.59 7.41 10 6l6 6-6 6-1.41-1.41z\"/>");
                            row.CloseComponent();
                        }));
                        cell.CloseComponent();
                    }));
                    columns.CloseComponent();
                }
            }));
            // The pager matches the desktop grid's: the filter cast to BaseFilter<Device>, the
            // base class's previousDisabled and nextDisabled flags, and the Next, Previous and
            // page-size callbacks all feed back into the base loaders.
            builder.AddAttribute(56, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MyDataGridPager<Device>>(57);
                pager.AddComponentParameter(58, "Filter", (BaseFilter<Device>)Filter);
                pager.AddComponentParameter(59, "Next", EventCallback.Factory.Create(this, LoadNextPageAsync));
                pager.AddComponentParameter(60, "Previous", EventCallback.Factory.Create(this, LoadPreviousPageAsync));
                pager.AddComponentParameter(61, "IsLoading", IsLoading);
                pager.AddComponentParameter(62, "PreviousDisabled", (bool?)previousDisabled);
                pager.AddComponentParameter(63, "NextDisabled", (bool?)nextDisabled);
                pager.AddComponentParameter(64, "OnRowPerPageChange", EventCallback.Factory.Create<IEnumerable<int>>(this, RowPerPageChangedAsync));
                pager.CloseComponent();
            }));
            // The grid instance is stored in the inherited grid field so base-class code can act
            // on it. Either component assigns the same field.
            builder.AddComponentReferenceCapture(65, value => grid = (MyDataGrid<Device>)value);
            // The grid is closed before the outer div because the builder requires closes in the
            // reverse order of the opens.
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
