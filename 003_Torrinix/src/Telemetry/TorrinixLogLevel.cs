namespace Torrinix.Telemetry;

/// <summary>
/// Log levels, in the order and with the values of <see cref="Microsoft.Extensions.Logging.LogLevel"/>.
/// </summary>
public enum TorrinixLogLevel
{
    Trace = 0,
    Debug = 1,
    Information = 2,
    Warning = 3,
    Error = 4,
    Critical = 5,
    None = 6
}
