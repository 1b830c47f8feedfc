using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Shared;

/// <summary>
/// The layout on medium screens: the desktop layout, with pages told they are on a tablet.
/// </summary>
public class LayoutTablet : LayoutDesktop
{
    protected override ScreenType ScreenType => ScreenType.Tablet;
}
