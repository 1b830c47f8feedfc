/*
 * Carries an install, uninstall, update or reinstall request for a selected application. It also
 * carries two flags for whether the model and app requirements are met.
 */
namespace Torrinix.AdminPortal.Models.DialogParameters
{
    public enum ApplicationAction
    {
        Install,
        Uninstall,
        Update,
        Reinstall
    }

    public class AppDialogParameters
    {
        public ApplicationAction Action { get; set; }
        public bool MeetModelRequirement { get; set; }
        public bool MeetAppRequirement { get; set; }
        public Application AppSelected { get; set; }
    }
}
