namespace Torrinix.AdminPortal.Models;

/// <summary>
///     Enumerates the different screen types.
/// </summary>
public enum ScreenType
{
    /// <summary>
    /// Desktop is value 0, so it is the default for an unset ScreenType.
    /// </summary>
    Desktop,
    Tablet,
    Mobile,
}
