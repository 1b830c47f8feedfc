/*
 * Pairs a new Control with a time zone id that defaults to America/Toronto.
 */
namespace Torrinix.AdminPortal.Models.DialogParameters
{
    public class ControlDialogParameters
    {
        public Control Control { get; set; } = new Control();

        public string TimeZone { get; set; } = "America/Toronto";
    }
}
