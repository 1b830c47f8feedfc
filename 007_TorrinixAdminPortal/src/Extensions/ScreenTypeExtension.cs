using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Extensions;

/// <summary>
///     Extension methods for ScreenType enum.
/// </summary>
public static class ScreenTypeExtension
{
    /// <summary>
    ///     Checks if the current screen type is either a mobile or tablet layout.
    /// </summary>
    /// <param name="screenType">The screen type.</param>
    /// <returns>True if the screen type is either mobile or tablet, false otherwise.</returns>
    public static bool IsMobileTabletLayout(this ScreenType screenType)
    {
        // Anything other than Desktop counts as a mobile or tablet layout.
        return screenType == ScreenType.Tablet || screenType == ScreenType.Mobile;
    }

    /// <summary>
    ///     Checks if the current screen type is a mobile layout.
    /// </summary>
    /// <param name="screenType">The screen type.</param>
    /// <returns>True if the screen type is mobile, false otherwise.</returns>
    public static bool IsMobileLayout(this ScreenType screenType)
    {
        // Tablet returns false here, unlike IsMobileTabletLayout.
        return screenType == ScreenType.Mobile;
    }
}
