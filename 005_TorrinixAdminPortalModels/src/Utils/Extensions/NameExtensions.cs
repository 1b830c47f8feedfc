namespace Torrinix.AdminPortal.Utils.Extensions;

/// <summary>
/// Name helpers for avatars.
/// </summary>
public static class NameExtensions
{
    /// <summary>The upper-case initials of the first two words ("Jane Doe" gives "JD").</summary>
    public static string GetUserInitial(string? name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return string.Empty;
        }

        return string.Concat(name.Split(' ', StringSplitOptions.RemoveEmptyEntries).Take(2)
            .Select(w => char.ToUpperInvariant(w[0])));
    }
}
