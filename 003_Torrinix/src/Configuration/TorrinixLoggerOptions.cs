/*
 * Options for the "TorrinixLogger" section; the log level is kept as a string that defaults to the
 * Information level's name.
 */
using Torrinix.Telemetry;

namespace Torrinix.Configuration;

public class TorrinixLoggerOptions
{
    public const string Key = "TorrinixLogger";

    public string LogLevel { get; set; } = TorrinixLogLevel.Information.ToString();
}
