using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components;

/// <summary>
///     Enum for the direction of the label value.
/// </summary>
public enum LabelValueDirection
{
    /// <summary>
    /// ROW is value 0, so it is the default when no direction is set.
    /// </summary>
    ROW,
    COLUMN
}
