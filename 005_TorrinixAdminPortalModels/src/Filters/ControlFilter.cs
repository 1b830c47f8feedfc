/*
 * Orders controls by priority and by start date. Each ordering is driven by a nullable flag: true
 * means ascending, false descending, and null skips that ordering.
 */
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models.Filters;

public class ControlFilter : BaseFilter<Control>
{
    public bool? IsPriorityAscOrder { get; set; }

    /// <summary>
    /// Defaults to true, so a new filter is not null and sorts by start date ascending.
    /// </summary>
    public bool? IsStartDateAscOrder { get; set; } = true;


    /// <summary>
    /// Returns the input unchanged when both flags are null. The ordering is deferred LINQ, so it
    /// only runs when the result is enumerated.
    /// </summary>
    public override IEnumerable<Control> Filter(IEnumerable<Control> controls)
    {
        IEnumerable<Control> filteredControlPlans = controls;

        if (!IsNull())
        {
            if (IsPriorityAscOrder != null)
                filteredControlPlans = IsPriorityAscOrder.Value
                    ? filteredControlPlans.OrderBy(c => c.Priority)
                    : filteredControlPlans.OrderByDescending(c => c.Priority);

            if (IsStartDateAscOrder != null)
                filteredControlPlans = IsStartDateAscOrder.Value
                    ? filteredControlPlans.OrderBy(c => c.StartDateUtcUi)
                    : filteredControlPlans.OrderByDescending(c => c.StartDateUtcUi);
        }

        return filteredControlPlans;
    }

    public override bool IsNull()
    {
        return IsStartDateAscOrder == null && IsPriorityAscOrder == null;
    }
}
