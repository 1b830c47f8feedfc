using Torrinix.CodeGeneration;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represents the app feature that can be available.
/// </summary>
[JsonStringEnum]
public enum Features
{
    /// <summary>
    /// AppHubAccess feature , contains the HA App Gallary
    /// </summary>
    AppHubAccess = 0,
    
    /// <summary>
    /// Developer feature, enables users to manage apps, access events and messages debugging tools and trigger
    /// certain events and actions manually
    /// </summary>
    Developer = 1
}
