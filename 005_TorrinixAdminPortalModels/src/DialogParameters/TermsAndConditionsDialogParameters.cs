/*
 * Carries a single desktop-view flag for the terms dialog.
 */
namespace Torrinix.AdminPortal.Models.DialogParameters
{
    public class TermsAndConditionsDialogParameters
    {
        public bool IsDesktopView { get; set; }
    }
}
