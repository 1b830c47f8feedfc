/*
 * Mixes in-progress states such as Saving and Deleting with finished ones such as Added and
 * Deleted.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum ItemState
    {
        Original,
        Saving,
        Edit,
        Add,
        Delete,
        Added,
        Deleted,
        Deleting,
        Editing,
        Modified,
        Removed,
        Unchanged,
        Unmodified,
        View
    }
}
