using System;

namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// Flags: a user can hold several roles, for example 0b0000_1001 is ValidUser plus
    /// Administrator.
    /// </summary>
    [Flags]
    public enum UserRole : byte
    {
        ValidUser = 0b0000_0001,
        Reader = 0b0000_0010,
        Contributor = 0b0000_0100,
        Administrator = 0b0000_1000
    }
}
