namespace Torrinix.Authentication.Certificates;

/// <summary>
/// The time span in which a new certificate is valid.
/// </summary>
public class ValidityPeriod
{
    /// <summary>
    /// From now for one year.
    /// </summary>
    public static ValidityPeriod OneYear => new() { ValidFrom = DateTimeOffset.UtcNow, ValidTo = DateTimeOffset.UtcNow.AddYears(1) };

    /// <summary>
    /// From now for ten years.
    /// </summary>
    public static ValidityPeriod TenYear => new() { ValidFrom = DateTimeOffset.UtcNow, ValidTo = DateTimeOffset.UtcNow.AddYears(10) };

    public DateTimeOffset ValidFrom { get; set; }

    public DateTimeOffset ValidTo { get; set; }
}
