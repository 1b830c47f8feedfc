namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

/// <summary>
/// What a cell template gets: the row's item.
/// </summary>
public class MyCellContext<T>
{
    public MyCellContext(T item)
    {
        Item = item;
    }

    public T Item { get; }
}
