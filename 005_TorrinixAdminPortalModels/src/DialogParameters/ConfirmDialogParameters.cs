/*
 * Carries a confirmation dialog's texts, an image flag and the kind of action its confirm button
 * stands for.
 */
namespace Torrinix.AdminPortal.Models.DialogParameters
{
    public enum ButtonAction
    {
        Delete,
        Remove,
        Edit,
        Continue
    }

    public class ConfirmDialogParameters
    {
        public string Title { get; set; } = string.Empty;
        public string ConfirmActionButtonText { get; set; } = string.Empty;
        public string SubText1 { get; set; } = string.Empty;
        public string SubText2 { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to true, and the text fields default to empty strings, not null.
        /// </summary>
        public bool HasImage { get; set; } = true;
        public ButtonAction ButtonAction { get; set; }
    }
}
