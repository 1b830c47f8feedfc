/*
 * Settings with a section-name constant, connection strings left null until assigned, and
 * firmware, log and EV availability forecast container names defaulting to empty.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Common.Configuration;

public class SelmelixDataStorageOptions
{
    public const string Key = "SelmelixData";
    
    public IReadOnlyList<string> ConnectionStrings { get; [param: AllowNull] set; }
    public string FirmwareContainerName { get; set; } = string.Empty;
    public string LogContainerName { get; set; } = string.Empty;
    public string EvAvailabilityForecastContainerName { get; set; } = string.Empty;
}
