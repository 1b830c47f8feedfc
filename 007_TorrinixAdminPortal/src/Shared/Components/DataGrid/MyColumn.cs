using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

/// <summary>
/// A column of <see cref="MyDataGrid{T}"/>. It renders nothing itself: it registers with the grid, which
/// draws its header (HeaderTemplate, or Title) and its cells (CellTemplate, or the value of the property
/// named by Field, through Transform when one is set).
/// </summary>
public class MyColumn<T> : ComponentBase, IDisposable
{
    private bool? hidden;
    private string? title;
    private bool drawn;

    [CascadingParameter] public MyDataGrid<T>? DataGrid { get; set; }

    [Parameter] public string? Field { get; set; }

    [Parameter] public Type? FieldType { get; set; }

    [Parameter] public string? Title { get; set; }

    [Parameter] public RenderFragment<MyHeaderContext<T>>? HeaderTemplate { get; set; }

    [Parameter] public RenderFragment<MyCellContext<T>>? CellTemplate { get; set; }

    [Parameter] public bool Hidden { get; set; }

    [Parameter] public bool Sortable { get; set; }

    [Parameter] public bool Accent { get; set; }

    [Parameter] public string? CellClass { get; set; }

    [Parameter] public string? CellStyle { get; set; }

    [Parameter] public string? Class { get; set; }

    [Parameter] public string? Style { get; set; }

    /// <summary>
    /// Turns the field's value into the cell text (set by MyTransformableColumn).
    /// </summary>
    protected Func<object, string>? Transform { get; set; }

    internal string? GetText(T item)
    {
        if (string.IsNullOrEmpty(Field) || item is null)
        {
            return null;
        }

        var value = item.GetType().GetProperty(Field)?.GetValue(item);
        if (value is null)
        {
            return null;
        }

        return Transform is not null ? Transform(value) : value.ToString();
    }

    protected override void OnInitialized()
    {
        DataGrid?.AddColumn(this);
    }

    protected override void OnParametersSet()
    {
        // The grid draws the columns, so it redraws when what it shows of them changes.
        if (drawn && (hidden != Hidden || title != Title))
        {
            DataGrid?.Refresh();
        }

        drawn = true;
        hidden = Hidden;
        title = Title;
    }

    public void Dispose()
    {
        DataGrid?.RemoveColumn(this);
    }
}
