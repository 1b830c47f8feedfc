/*
 * Base for list filters, where subclasses supply Filter and IsNull. Paging defaults to ten rows
 * with the pager shown.
 */
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models.Filters;

/// <summary>
/// Class for generic filters.
/// </summary>
public abstract class BaseFilter<T>
{
    public int RowsPerPage { get; set; } = 10;

    public bool ShowPager { get; set; } = true;

    public abstract IEnumerable<T> Filter(IEnumerable<T> items);

    public abstract bool IsNull();
    /// <summary>
    /// This is a shallow copy, so reference-type members such as collections are shared between the
    /// original and the clone.
    /// </summary>
    public BaseFilter<T> Clone()
    {
        return (BaseFilter<T>)this.MemberwiseClone();
    }
}
