namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// Constants used when a device changes owner. The id of the B2C (customer) directory is not part
/// of the code base: it is read from the TORRINIX_B2C_TENANT_ID environment variable, and while
/// none is set no tenant counts as the B2C tenant.
/// </summary>
internal static class ConstantsHelper
{
    private static readonly Guid? B2CTenantId =
        Guid.TryParse(Environment.GetEnvironmentVariable("TORRINIX_B2C_TENANT_ID"), out var tenantId) ? tenantId : null;

    /// <summary>
    /// Tells whether <paramref name="tenantId"/> is the B2C tenant; a null id never is.
    /// </summary>
    public static bool IsB2CTenant(Guid? tenantId) => tenantId is not null && tenantId == B2CTenantId;
}
