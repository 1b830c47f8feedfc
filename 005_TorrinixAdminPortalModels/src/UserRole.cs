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
        None = 0,
        ValidUser = 0b0000_0001,
        Reader = 0b0000_0010,
        Contributor = 0b0000_0100,
        Administrator = 0b0000_1000,

        /// <summary>
        /// The creator of a group: its administrator, plus the owner bit.
        /// </summary>
        Owner = 0b0001_1000,

        /// <summary>
        /// Given for a device id that is not a Guid (UserRoleStore).
        /// </summary>
        NotAServer = 0b0010_0000,

        /// <summary>
        /// Administrator of the application (RoleExtensions.ToUserRole gives it with Administrator).
        /// </summary>
        ApplicationAdmin = 0b0100_0000
    }
}
