/*
 * Settings with a section-name constant and connection strings that stay null until assigned.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Common.Configuration;

public class DataServiceDataStorageOptions
{
    public const string Key = "DataServiceDataStorage";
    public IReadOnlyList<string> ConnectionStrings { get; [param: AllowNull] set; }
}
