/*
 * Per-hub settings (connection strings, hub name, namespace) and a wrapper listing them under a
 * section-name constant; both lists stay null until assigned, strings default to empty.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Common.Configuration;

public class EventHubOptions
{
    public IReadOnlyList<string> ConnectionStrings { get; [param: AllowNull] set; }
    public string EventHubName { get; set; } = string.Empty;
    public string Namespace { get; set; } = string.Empty;
}

public class EventHubsOption
{
    public const string Key = "EventHubNamespace";
    public IReadOnlyList<EventHubOptions> EventHubs { get; [param: AllowNull] set; }
}
