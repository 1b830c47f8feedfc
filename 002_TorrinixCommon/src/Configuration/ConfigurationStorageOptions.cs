/*
 * Settings: section-name constant, connection strings left null until assigned, and empty-default
 * container name and events catalog source.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Common.Configuration;

public class ConfigurationStorageOptions
{
    public const string Key = "ConfigStorage";
    public IReadOnlyList<string> ConnectionStrings { get; [param: AllowNull] set; }
    public string ContainerName { get; set; } = string.Empty;
    public string EventsCatalogSource { get; set; } = string.Empty;
}
