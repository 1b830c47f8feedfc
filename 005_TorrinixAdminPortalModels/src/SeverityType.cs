/*
 * Severity levels with implicit values, starting at zero with Major.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum SeverityType
    {
        Major,
        Minor,
        Unknown,
        Functional,
        Information,
        Error,
        M
    }
}
