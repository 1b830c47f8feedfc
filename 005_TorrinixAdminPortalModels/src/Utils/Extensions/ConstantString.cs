namespace Torrinix.AdminPortal.Utils.Extensions;

/// <summary>
/// Segments of the in-memory cache keys (IDataStoreService) used by the support-company service.
/// </summary>
public static class ConstantString
{
    public const string Support = "Support";
    public const string Supports = "Supports";
    public const string Devices = "Devices";
    public const string Users = "Users";
    public const string Unsaved = "Unsaved";
    public const string OriginalRolesById = "OriginalRolesById";
    public const string DefaultSupport = "DefaultSupport";
}
