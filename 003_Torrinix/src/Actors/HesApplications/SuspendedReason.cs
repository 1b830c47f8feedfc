using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Written as kebab-case strings, e.g. TrialPeriodExpired becomes "trial-period-expired".
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum SuspendedReason
{
    /// <summary>
    /// Indicates that the payment is suspended because it has not been paid yet.
    /// </summary>
    NotPaid,

    /// <summary>
    /// Indicates that the application is suspended because it cannot be used anymore for its trial reason
    /// </summary>
    TrialPeriodExpired,

    /// <summary>
    /// Indicates that the device is suspended because it's in error
    /// </summary>
    InError
}
