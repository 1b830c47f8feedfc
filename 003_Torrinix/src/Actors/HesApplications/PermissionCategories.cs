/*
 * Enum with one member. Controls is value 0, and no string-serialization attribute is applied.
 */
namespace Torrinix.Actors.HesApplications;

public enum PermissionCategories
{
    Controls
}
