/*
 * Gives header templates the owning grid's items, its selection state and a select-all action that
 * calls back into the grid.
 */
namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

using System.Linq;

public class MyHeaderContext<T>
{
    internal MyDataGrid<T> _dataGrid;

    public MyHeaderContext(MyDataGrid<T> dataGrid) {
        _dataGrid = dataGrid;
        Actions = new()
        {
            SetSelectAll = async x => await _dataGrid.SetSelectAllAsync(x)
        };
    }

    public HeaderActions Actions { get; internal set; }

    /// <summary>
    /// Compares counts only, so an empty grid with an empty selection counts as all selected, and a
    /// null Selection or Items gives false.
    /// </summary>
    public bool IsAllSelected => _dataGrid.Selection is not null && Items is not null && _dataGrid.Selection.Count == Items.Count();

    public IEnumerable<T> Items => _dataGrid.Items;

    public class HeaderActions
    {
        public Action<bool> SetSelectAll { get; internal set; } = x => { };
    }
}
