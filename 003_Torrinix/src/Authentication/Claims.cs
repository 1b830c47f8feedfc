/*
 * Static read-only string claim type names: short token claim names such as "oid" and "tid" sit
 * beside longer schema URI names for object id, tenant id and identity provider.
 */
namespace Torrinix.Authentication;

public static class Claims
{
    /// <summary>
    /// These are static readonly fields rather than const, so they can't be used as switch case
    /// labels or attribute arguments.
    /// </summary>
    public static readonly string AppDisplayName = "app_displayname";
    public static readonly string IdentityProvider = "http://schemas.microsoft.com/identity/claims/identityprovider";
    public static readonly string Iss = "iss";
    public static readonly string Name = "name";
    public static readonly string ObjectIdentifier = "http://schemas.microsoft.com/identity/claims/objectidentifier";
    public static readonly string Oid = "oid";
    public static readonly string PreferredName = "preferred_username";
    public static readonly string Roles = "roles";
    public static readonly string Tid = "tid";
    public static readonly string TenantId = "http://schemas.microsoft.com/identity/claims/tenantid";
}
