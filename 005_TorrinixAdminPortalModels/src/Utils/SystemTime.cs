namespace Torrinix.AdminPortal.Utils;

/// <summary>
/// The portal's clock. Replaceable so that "today/yesterday" and file names can be fixed in tests.
/// </summary>
public static class SystemTime
{
    public static Func<DateTime> Now = () => DateTime.Now;
}
