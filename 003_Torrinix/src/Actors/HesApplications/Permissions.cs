/*
 * Bit flags combined with |, so All is 1|2|4 = 7 and Read|Delete is 5.
 */
namespace Torrinix.Actors.HesApplications;

[Flags]
public enum Permissions
{
    None = 0,
    Read = 1 << 0,
    Create = 1 << 1,
    Delete = 1 << 2,
    All = Read | Create | Delete
}
