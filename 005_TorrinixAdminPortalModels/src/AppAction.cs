/*
 * Two values telling whether an action creates something or updates it.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum AppAction
    {
        Create,
        Update
    }
}
