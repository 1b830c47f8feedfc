/*
 * Narrows groups by name text and orders them by creation date and by name. Each step is skipped
 * when its input is unset.
 */
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models.Filters;

public class GroupFilter : BaseFilter<Group>
{

    /// <summary>
    /// Defaults to false, so a new filter orders groups by CreationDate descending.
    /// </summary>
    public bool? IsDateCreatedAsc { get; set; } = false;

    public bool? IsNameAsc { get; set; }

    public string? Name { get; set; }

    public override IEnumerable<Group> Filter(IEnumerable<Group> groups)
    {
        IEnumerable<Group> filteredItems = groups;

        if (!IsNull())
        {
            // A name of one or two characters makes the filter non-null but adds no text match.
            // For example, "ab" still sorts the groups, while "abc" also filters them.
            if (Name is not null && Name.Length > 2)
                filteredItems = filteredItems.Where(g => g.Name.ContainsComplex(Name));

            if (IsDateCreatedAsc != null)
                filteredItems = IsDateCreatedAsc.Value
                    ? filteredItems.OrderBy(g => g.CreationDate)
                    : filteredItems.OrderByDescending(g => g.CreationDate);

            if (IsNameAsc != null)
                filteredItems = IsNameAsc.Value
                    ? filteredItems.OrderBy(g => g.Name)
                    : filteredItems.OrderByDescending(g => g.Name);
        }

        return filteredItems;
    }

    public override bool IsNull()
    {
        return string.IsNullOrWhiteSpace(Name) && IsNameAsc is null && IsDateCreatedAsc is null;
    }
}
