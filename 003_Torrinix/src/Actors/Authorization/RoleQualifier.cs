namespace Torrinix.Actors.Authorization;

/// <summary>
/// Represents a role qualifier used to define user roles and permissions within the system.
/// </summary>
public enum RoleQualifier : byte
{
    /// <summary>
    /// A valid user.
    /// </summary>
    ValidUser = 0,
    /// <summary>
    /// A reader.
    /// </summary>
    Reader = 1,
    /// <summary>
    /// A contributor.
    /// </summary>
    Contributor = 2,
    /// <summary>
    /// An administrator.
    /// </summary>
    Administrator = 3,
    /// <summary>
    /// A device.
    /// </summary>
    Device = 4
}
