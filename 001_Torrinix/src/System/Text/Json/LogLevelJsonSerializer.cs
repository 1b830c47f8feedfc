namespace System.Text.Json;

using System.Collections.Immutable;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

/// <summary>
/// JSON extensions for <see cref="LogLevel"/> values.
/// </summary>
public static class LogLevelJsonSerializer
{
    /// <summary>
    /// Gets the log level.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <returns>The <see cref="LogLevel"/> value.</returns>
    public static LogLevel GetLogLevel(this JsonElement element) => element.GetEnum<LogLevel>();

    /// <summary>
    /// Gets a <see cref="LogLevel"/> value from a <see cref="JsonElement"/> property.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property.</returns>
    public static LogLevel GetLogLevel(this JsonElement element, string propertyName) => element.GetEnum<LogLevel>(propertyName);

    /// <summary>
    /// Safely writes the <see cref="LogLevel"/> enumeration member name value.
    /// </summary>
    /// <param name="writer">The writer to append.</param>
    /// <param name="propertyName">The name of the enum property.</param>
    /// <param name="value">The enum member value.</param>
    public static void SafeWriteLogLevel(this Utf8JsonWriter writer, string propertyName, LogLevel? value) => writer.SafeWriteEnum(propertyName, value);

    /// <summary>
    /// Gets the try get log level.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> value.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The result from the JSON property or null.</returns>
    public static LogLevel? TryGetLogLevel(this JsonElement element, string propertyName) => element.TryGetEnum<LogLevel>(propertyName);

    /// <summary>
    /// Writes the log level member name value.
    /// </summary>
    /// <param name="writer">The writer to append.</param>
    /// <param name="propertyName">The name of the enum property.</param>
    /// <param name="value">The enum member value.</param>
    public static void WriteLogLevel(this Utf8JsonWriter writer, string propertyName, LogLevel value) => writer.WriteEnum(propertyName, value);
}
