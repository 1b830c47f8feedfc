/*
 * A MudBlazor table pager for MyDataGrid that shows a rows-per-page select and previous/next
 * buttons. It works against a grid cascaded from its parent and a filter passed by the parent.
 * When the page size changes, the choice is saved to browser localStorage, copied into the filter,
 * reported to the parent and applied to the grid, in that order. After each render the grid's page
 * size is brought back in line with the filter. Navigation goes to the parent's callbacks when
 * they are bound, and to the grid otherwise.
 */
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

public class MyDataGridPager<T> : MudTablePager
{
    /// <summary>
    /// Inline SVG path markup, passed as the Icon of the back button.
    /// </summary>
    private const string PreviousIcon =
        "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.91 6.71c-.39-.39-1.02-.39-1.41 0L8.91 11.3c-.39.39-.39 1.02 0 1.41l4.59 4.59c.39.39 1.02.39 1.41 0 .39-.39.39-1.02 0-1.41L11.03 12l3.88-3.88c.38-.39.38-1.03 0-1.41z\"/>";

    private const string NextIcon =
        "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M9.31 6.71c-.39.39-.39 1.02 0 1.41L13.19 12l-3.88 3.88c-.39.39-.39 1.02 0 1.41.39.39 1.02.39 1.41 0l4.59-4.59c.39-.39.39-1.02 0-1.41L10.72 6.7c-.38-.38-1.02-.38-1.41.01z\"/>";

    /// <summary>
    /// Cascaded from an enclosing MyDataGrid and may be null; the computed disabled states then
    /// fall back to false.
    /// </summary>
    [CascadingParameter] public MyDataGrid<T> DataGrid { get; set; }

    [Parameter] public BaseFilter<T> Filter { get; set; }
    /// <summary>
    /// Defaults to true, so both navigation buttons stay disabled until the parent passes false.
    /// </summary>
    [Parameter] public bool IsLoading { get; set; } = true;

    [Parameter] public EventCallback Next { get; set; }
    [Parameter] public bool? NextDisabled { get; set; }

    [Parameter] public EventCallback<IEnumerable<int>> OnRowPerPageChange { get; set; }

    [Parameter] public EventCallback Previous { get; set; }
    [Parameter] public bool? PreviousDisabled { get; set; }

    /// <summary>
    /// The choices the select offers; the first one also replaces any filter size that is not in
    /// this list.
    /// </summary>
    public List<int> _pageSizeOptions { get; set; } = new() { 10, 50, 100 };

    /// <summary>
    /// `??` binds looser than `&amp;&amp;`, so an explicit PreviousDisabled always wins; otherwise
    /// the button is disabled only on page 0 of a present grid.
    /// </summary>
    private bool BackButtonsDisabled => PreviousDisabled ?? DataGrid != null && DataGrid.CurrentPage == 0;

    /// <summary>
    /// Disabled when the next page would start at or past the filtered item count: page 2 with 10
    /// rows and 30 items gives 30 &lt; 30, which is false, so disabled; with 31 items it stays
    /// enabled.
    /// </summary>
    private bool ForwardButtonsDisabled
        =>
            NextDisabled ?? DataGrid != null &&
            !((DataGrid.CurrentPage + 1) * DataGrid.RowsPerPage < DataGrid.GetFilteredItemsCount());

    [Inject] private IJSRuntime JsRuntime { get; set; }
    
    [Inject] IStringLocalizer<AdminPortal.Models.Resources.SelmelixResources> Loc { get; set; }
    /// <summary>
    /// localStorage key under which the chosen page size is written; this class only writes it.
    /// </summary>
    private string NameSaveToBrowserStorage = "torrinix.groupRowPerPage";

    public async Task SaveToBrowserStorage(string key, string value)
    {
        // Calls the browser's localStorage.setItem through JS interop.
        await JsRuntime.InvokeVoidAsync("localStorage.setItem", key, value);
    }

    /// <summary>
    /// Replaces the base pager markup: the label and select take the left 60% and the two icon
    /// buttons the right 40%; sequence numbers inside the item loop repeat for each option as
    /// Blazor expects.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "pager d-flex justify-end align-items-center overflow-hidden");
        builder.AddMarkupContent(2, "<div style=\"width: auto\"></div>");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "min-width: 300px");
        builder.AddAttribute(5, "class", "d-inline-flex flex-row mt-1 mb-1");

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "style", "width: 60%; justify-content: center; align-items: center");
        builder.AddAttribute(8, "class", "d-inline-flex flex-row");

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "style", "width:65%");
        builder.OpenComponent<MudText>(11);
        builder.AddComponentParameter(12, "Typo", Typo.body2);
        builder.AddAttribute(13, "ChildContent", (RenderFragment)(textBuilder =>
        {
            textBuilder.AddContent(14, Loc["rowsperpage"]);
            textBuilder.AddContent(15, " : ");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "style", "width:35%");
        builder.OpenComponent<MudSelect<int>>(18);
        builder.AddComponentParameter(19, "Class", "select-rows height-29 mr-1");
        builder.AddComponentParameter(20, "Margin", Margin.None);
        builder.AddComponentParameter(21, "Variant", Variant.Outlined);
        builder.AddComponentParameter(22, "AnchorOrigin", Origin.TopCenter);
        // The filter's page size takes precedence over the grid's current one.
        builder.AddComponentParameter(23, "Value", Filter?.RowsPerPage ?? DataGrid.RowsPerPage);
        builder.AddComponentParameter(24, "SelectedValuesChanged",
            EventCallback.Factory.Create<IEnumerable<int>>(this, RowPerPageChanged));
        builder.AddAttribute(25, "ChildContent", (RenderFragment)(selectBuilder =>
        {
            foreach (var size in _pageSizeOptions)
            {
                selectBuilder.OpenComponent<MudSelectItem<int>>(26);
                selectBuilder.AddComponentParameter(27, "Value", size);
                selectBuilder.AddAttribute(28, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    itemBuilder.AddContent(29, size);
                }));
                selectBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "style", "width: 40%");
        builder.OpenComponent<MudIconButton>(32);
        builder.AddComponentParameter(33, "Icon", PreviousIcon);
        builder.AddComponentParameter(34, "Disabled", BackButtonsDisabled || IsLoading);
        builder.AddComponentParameter(35, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, InnerPrevious));
        builder.CloseComponent();
        builder.OpenComponent<MudIconButton>(36);
        builder.AddComponentParameter(37, "Icon", NextIcon);
        builder.AddComponentParameter(38, "Disabled", ForwardButtonsDisabled || IsLoading);
        builder.AddComponentParameter(39, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, InnerNext));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // Runs after every render. When the grid and filter disagree, the filter is clamped to an
        // allowed size and pushed to the grid, so a filter value of 25 becomes 10. Filter must be
        // set, since it is read even when the grid is null.
        if (DataGrid?.RowsPerPage != Filter.RowsPerPage)
        {
            if (DataGrid is not null)
            {
                Filter.RowsPerPage = _pageSizeOptions.Contains(Filter.RowsPerPage)
                    ? Filter.RowsPerPage
                    : _pageSizeOptions.First();
                await DataGrid.SetRowsPerPageAsync(Filter.RowsPerPage);
            }
        }
    }

    private void InnerNext()
    {
        // A bound Next callback takes over navigation entirely and the grid is not moved here.
        if (Next.HasDelegate)
        {
            Next.InvokeAsync(null);
            return;
        }

        DataGrid?.NavigateTo(Page.Next);
        StateHasChanged();
    }

    private void InnerPrevious()
    {
        // Same delegation as InnerNext: a bound Previous callback replaces grid navigation.
        if (Previous.HasDelegate)
        {
            Previous.InvokeAsync(null);
            return;
        }

        DataGrid?.NavigateTo(Page.Previous);
        StateHasChanged();
    }

    private async Task RowPerPageChanged(IEnumerable<int> values)
    {
        // The select is single-valued, so the first selected value is the new size.
        var rowPerPage = values.First();

        await SaveToBrowserStorage(NameSaveToBrowserStorage, rowPerPage.ToString());
        Filter.RowsPerPage = rowPerPage;
        // The parent is notified before the grid is resized, so it sees the updated Filter first.
        await OnRowPerPageChange.InvokeAsync(values);
        await DataGrid.SetRowsPerPageAsync(rowPerPage);
        StateHasChanged();
    }
}
