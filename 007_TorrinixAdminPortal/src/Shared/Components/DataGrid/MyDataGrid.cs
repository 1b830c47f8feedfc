/*
 * Renders a paged table of items, defined by its columns, as a Blazor component built in code. The
 * grid cascades itself to its columns, its sort bar and its pager. Each column registers through
 * AddColumn, and the pager can call NavigateTo and SetRowsPerPageAsync, each of which re-renders
 * through StateHasChanged. The body shows only the slice of Items for CurrentPage, or a single
 * message row while loading or when the slice is empty. Inputs in the cells reach Validator
 * through a cascaded IForm.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudBlazor.Interfaces;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

/// <summary>
/// The portal's plain data grid: a toolbar, a table of the <see cref="MyColumn{T}"/> declared in Columns,
/// and a pager (PagerContent, which gets this grid as a cascading value). Items are shown a page at a
/// time (RowsPerPage, CurrentPage); a pager with its own Next/Previous callbacks pages on the server and
/// gives one page as Items. The inputs in its cells register with the <see cref="Validator"/>.
/// </summary>
[CascadingTypeParameter(nameof(T))]
public class MyDataGrid<T> : ComponentBase
{
    /// <summary>
    /// Filled through AddColumn by the column components. Registration order is display order, and
    /// Hidden columns stay in the list but are skipped when drawing.
    /// </summary>
    private readonly List<MyColumn<T>> columns = new();

    [Parameter] public IEnumerable<T> Items { get; set; } = Enumerable.Empty<T>();

    [Parameter] public RenderFragment? Columns { get; set; }

    [Parameter] public RenderFragment? ToolBarContent { get; set; }

    [Parameter] public RenderFragment? PagerContent { get; set; }

    [Parameter] public bool Loading { get; set; }

    [Parameter] public string? LoadingMessage { get; set; }

    [Parameter] public string? LoadingText { get; set; }

    [Parameter] public string? NoRecordsMessage { get; set; }

    [Parameter] public string? NoRecordsText { get; set; }

    [Parameter] public string? RowClass { get; set; }

    [Parameter] public EventCallback<DataGridRowClickEventArgs<T>> RowClick { get; set; }

    [Parameter] public bool Dense { get; set; }

    [Parameter] public bool Striped { get; set; }

    [Parameter] public Breakpoint Breakpoint { get; set; } = Breakpoint.Xs;

    /// <summary>The sort buttons shown instead of the column headers on small screens.</summary>
    [Parameter] public IEnumerable<HeaderSort>? MobileSort { get; set; }

    [Parameter] public IEnumerable<HeaderSort>? HeaderSorts { get; set; }

    [Parameter] public BaseFilter<T>? Filter { get; set; }

    [Parameter] public string? Class { get; set; }

    [Parameter] public string? Style { get; set; }

    [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? UserAttributes { get; set; }

    public int RowsPerPage { get; private set; } = 10;

    /// <summary>
    /// Zero-based: page 0 shows items 0 to RowsPerPage - 1.
    /// </summary>
    public int CurrentPage { get; private set; }

    /// <summary>
    /// Membership uses T's equality. SetSelectAllAsync replaces the set rather than editing it.
    /// </summary>
    public HashSet<T> Selection { get; private set; } = new();

    /// <summary>
    /// The validator of the inputs in the rows shown, as MudBlazor's data grid gives it: IsValid validates them
    /// when read (false while one has an error, or is required and empty); an input leaves it with its row.
    /// </summary>
    public DataGridRowValidator Validator { get; } = new();

    /// <summary>
    /// Enumerates Items on every call and counts all of them, not only the current page.
    /// </summary>
    public int GetFilteredItemsCount() => Items?.Count() ?? 0;

    public Task SetRowsPerPageAsync(int rowsPerPage)
    {
        RowsPerPage = rowsPerPage;
        // Going back to the first page keeps the current page from pointing past the end after the
        // size changes.
        CurrentPage = 0;
        StateHasChanged();
        return Task.CompletedTask;
    }

    public void NavigateTo(Page page)
    {
        // Index of the last page: 25 items at 10 per page give 24 / 10 = 2, so pages 0 to 2. No
        // items give 0, and a page size of 0 counts as 1.
        var lastPage = Math.Max(0, (GetFilteredItemsCount() - 1) / Math.Max(1, RowsPerPage));
        // Previous and Next stop at the ends instead of wrapping; an unknown value keeps the page.
        CurrentPage = page switch
        {
            Page.First => 0,
            Page.Previous => Math.Max(0, CurrentPage - 1),
            Page.Next => Math.Min(lastPage, CurrentPage + 1),
            Page.Last => lastPage,
            _ => CurrentPage,
        };
        StateHasChanged();
    }

    public Task SetSelectAllAsync(bool value)
    {
        // Selecting all takes every item, not just the rows on the current page; clearing starts
        // an empty set.
        Selection = value ? Items.ToHashSet() : new HashSet<T>();
        StateHasChanged();
        return Task.CompletedTask;
    }

    internal void AddColumn(MyColumn<T> column)
    {
        columns.Add(column);
        StateHasChanged();
    }

    internal void RemoveColumn(MyColumn<T> column)
    {
        columns.Remove(column);
    }

    internal void Refresh() => StateHasChanged();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are constants tied to each call site, as Blazor's diffing expects. Rows
        // and cells reuse the same numbers on every pass of a loop.
        builder.OpenElement(0, "div");
        builder.AddMultipleAttributes(1, UserAttributes);
        builder.AddAttribute(2, "class", $"my-data-grid d-flex flex-column {Class}".TrimEnd());
        builder.AddAttribute(3, "style", Style);

        builder.OpenComponent<CascadingValue<MyDataGrid<T>>>(4);
        builder.AddComponentParameter(5, "Value", this);
        // The cascaded grid instance never changes, so children need not be notified of a new
        // value.
        builder.AddComponentParameter(6, "IsFixed", true);
        builder.AddComponentParameter(7, "ChildContent", (RenderFragment)(content =>
        {
            // Columns render inside the cascade, which is how each column component finds this
            // grid to register with.
            content.AddContent(8, Columns);

            if (ToolBarContent is not null)
            {
                content.OpenElement(9, "div");
                content.AddAttribute(10, "class", "my-data-grid-toolbar d-flex");
                content.AddContent(11, ToolBarContent);
                content.CloseElement();
            }

            // MobileSort wins over HeaderSorts; with neither, no sort bar is drawn.
            var sorts = MobileSort ?? HeaderSorts;
            if (sorts is not null)
            {
                content.OpenComponent<HeaderSortComponent>(12);
                content.AddComponentParameter(13, "Breakpoint", Breakpoint);
                content.AddComponentParameter(14, "Headers", sorts);
                content.CloseComponent();
            }

            // Cascaded as IForm, the validator is what inputs in the cells find as their form.
            content.OpenComponent<CascadingValue<IForm>>(15);
            content.AddComponentParameter(16, "Value", Validator);
            content.AddComponentParameter(17, "IsFixed", true);
            content.AddComponentParameter(18, "ChildContent", (RenderFragment)BuildTable);
            content.CloseComponent();

            // The pager is inside the cascade too, so it can page and resize this grid.
            content.AddContent(19, PagerContent);
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void BuildTable(RenderTreeBuilder builder)
    {
        // Header and body use the same filtered list, so header and cell columns line up.
        var visible = columns.Where(c => !c.Hidden).ToList();

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mud-table mud-data-grid mud-xs-table" + (Dense ? " mud-table-dense" : string.Empty) + (Striped ? " mud-table-striped" : string.Empty));
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "mud-table-container");
        builder.OpenElement(4, "table");
        builder.AddAttribute(5, "class", "mud-table-root");

        builder.OpenElement(6, "thead");
        builder.AddAttribute(7, "class", "mud-table-head");
        builder.OpenElement(8, "tr");
        builder.AddAttribute(9, "class", "mud-table-row");
        foreach (var column in visible)
        {
            builder.OpenElement(10, "th");
            builder.AddAttribute(11, "class", $"mud-table-cell {column.Class}".TrimEnd());
            builder.AddAttribute(12, "style", column.Style);
            if (column.HeaderTemplate is not null)
            {
                builder.AddContent(13, column.HeaderTemplate(new MyHeaderContext<T>(this)));
            }
            else
            {
                builder.AddContent(14, column.Title);
            }
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(15, "tbody");
        builder.AddAttribute(16, "class", "mud-table-body");
        // CurrentPage 2 with 10 rows per page skips 20 items and takes up to 10. A null Items
        // shows as empty.
        var page = (Items ?? Enumerable.Empty<T>()).Skip(CurrentPage * RowsPerPage).Take(RowsPerPage).ToList();
        // Loading takes precedence over the rows, and each message falls back to its Text
        // parameter when null.
        if (Loading || page.Count == 0)
        {
            builder.OpenElement(17, "tr");
            builder.AddAttribute(18, "class", "mud-table-row");
            builder.OpenElement(19, "td");
            // Spans every visible column, and at least one so the cell stays valid when all are
            // hidden.
            builder.AddAttribute(20, "colspan", Math.Max(1, visible.Count));
            builder.AddAttribute(21, "class", "mud-table-cell mud-table-empty-row");
            builder.AddContent(22, Loading ? LoadingMessage ?? LoadingText : NoRecordsMessage ?? NoRecordsText);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            for (var i = 0; i < page.Count; i++)
            {
                var item = page[i];
                // The index counts across all pages, not within the page: the fourth row of page 2
                // at 10 per page is 23.
                var rowIndex = CurrentPage * RowsPerPage + i;
                builder.OpenElement(23, "tr");
                builder.AddAttribute(24, "class", $"mud-table-row {RowClass}".TrimEnd());
                // The lambda captures this row's item and index, so each row reports its own
                // values.
                builder.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this,
                    e => RowClick.InvokeAsync(new DataGridRowClickEventArgs<T>(e, item, rowIndex))));
                foreach (var column in visible)
                {
                    builder.OpenElement(26, "td");
                    // An Accent column adds the accent class to its cells.
                    builder.AddAttribute(27, "class", $"mud-table-cell {column.CellClass}{(column.Accent ? " accent" : string.Empty)}".TrimEnd());
                    builder.AddAttribute(28, "style", column.CellStyle);
                    builder.AddAttribute(29, "data-label", column.Title);
                    if (column.CellTemplate is not null)
                    {
                        builder.AddContent(30, column.CellTemplate(new MyCellContext<T>(item)));
                    }
                    else
                    {
                        builder.AddContent(31, column.GetText(item));
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
        }
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
