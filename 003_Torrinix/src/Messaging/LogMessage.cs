using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Messaging;

/// <summary>
/// Represents a log message from RALNOTIA.
/// </summary>
[XmlType("LogMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record LogMessage : ILogMessage
{
    /// <summary>
    /// Gets or inits the level of the log message.
    /// </summary>
    [JsonPropertyName("level"), XmlElement("level")]
    public LogLevel Level { get; init; }

    /// <summary>
    /// Gets or inits the message to be logged.
    /// </summary>
    [JsonPropertyName("message"), XmlElement("message")]
    public string Message { get; init; }

    /// <summary>
    /// Gets or inits the timestamp the message was created in Unix seconds.
    /// </summary>
    [JsonPropertyName("timestamp"), XmlElement("timestamp")]
    public long Timestamp { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="LogMessage(LogLevel, string, long)"/> class.
    /// </summary>
    /// <param name="level">The level of the log message. For string representation, see https://github.com/dotnet/runtime/blob/main/src/libraries/Microsoft.Extensions.Logging/src/LogLevel.cs</param>
    /// <param name="message">The message to be logged.</param>
    /// <param name="timestamp">The timestamp the message was created in Unix seconds.</param>
    public LogMessage(LogLevel level, string message, long timestamp)
    {
        // No validation: level is stored as given, message may be null despite the non-nullable
        // type, and timestamp may be any long, including negative values.
        Level = level;
        Message = message;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LogMessage(LogLevel, string, long)"/> class.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> to read values from.</param>
    internal LogMessage(JsonElement json) : this(
        level: json.GetLogLevel("level"),
        message: json.GetString("message"),
        timestamp: json.GetInt64("timestamp"))
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LogMessage(LogLevel, string, long)"/> class.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized values to read.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    internal LogMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : this(
        level: xmlElement.GetLogLevelFromElement("level", defaultPrefix, nsmgr),
        message: xmlElement.GetStringFromElement("message", defaultPrefix, nsmgr),
        timestamp: xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr))
    {
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteLogLevel("level", Level);
        writer.WriteString("message", Message);
        writer.WriteInt64("timestamp", Timestamp);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or declare the prefix for the 2030.5 namespace, and
        // the element name always matches the type name.
        await writer.WriteStartElementAsync(null, nameof(LogMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // LogMessage has no XML attributes, so this completes synchronously with a default
        // ValueTask.
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order must match the JSON reader and the XML reader: level, message, timestamp.
        await writer.WriteLogLevelToElementAsync("level", null, null, value: Level).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("message", null, null, value: Message).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", null, null, value: Timestamp).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // Hand-written in the same shape as record ToString so the output matches the other
        // message types.
        var builder = new StringBuilder();
        builder.Append(nameof(LogMessage));
        builder.Append(" { ");
        // PrintMembers always returns true here, so the space before the brace is always added.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Private because the record is sealed, so there is no derived PrintMembers to chain to.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        // Mirrors the guard the compiler emits for records; it throws
        // InsufficientExecutionStackException instead of overflowing the stack on deeply nested
        // printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Level = ");
        // Enum ToString gives the member name, for example "Warning". An undefined numeric level
        // prints as its number.
        builder.Append(Level.ToString());
        builder.Append(", Message = ");
        // A null message appends nothing, so it prints as "Message = " with no value.
        builder.Append(Message);
        builder.Append(", Timestamp = ");
        // Timestamp is printed as raw Unix seconds, for example 1700000000, with no date
        // conversion.
        builder.Append(Timestamp.ToString());
        return true;
    }
}

/// <summary>
/// Contains deserialization methods for JSON elements into <see cref="LogMessage"/> types and
/// their associated arrays.
/// </summary>
public static class LogMessageJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="LogMessage"/> from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the value from.</param>
    /// <returns>The <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage GetLogMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Gets a child <see cref="LogMessage"/> from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the child value from.</param>
    /// <param name="propertyName">The name of the property to get from the element.</param>
    /// <returns>The <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage GetLogMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetLogMessage);

    /// <summary>
    /// Tries to get a child <see cref="LogMessage"/> from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the child value from.</param>
    /// <param name="propertyName">The name of the property to get from the element.</param>
    /// <returns>The <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage? TryGetLogMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetLogMessage);

    /// <summary>
    /// Gets an array of <see cref="LogMessage"/> types from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the value from.</param>
    /// <returns>An array of <see cref="LogMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogMessage> GetLogMessageArray(this JsonElement element)
        => element.GetObjectArray(GetLogMessage);

    /// <summary>
    /// Gets an array of <see cref="LogMessage"/> types from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the child value from.</param>
    /// <param name="propertyName">The name of the property to get from the element.</param>
    /// <returns>An array of <see cref="LogMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogMessage> GetLogMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetLogMessage);

    /// <summary>
    /// Tries to get an array of <see cref="LogMessage"/> types from the current <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to get the child value from.</param>
    /// <param name="propertyName">The name of the property to get from the element.</param>
    /// <returns>An array of <see cref="LogMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogMessage>? TryGetLogMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetLogMessage);
}

/// <summary>
/// Contains deserialization methods for XML elements into <see cref="LogMessage"/> types and
/// their associated arrays.
/// </summary>
public static class LogMessageXmlSerializer
{
    /// <summary>
    /// Creates a new <see cref="LogMessage"/> from the current <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to extract the value from.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The created <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage GetLogMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a child <see cref="LogMessage"/> from the current <paramref name="xmlElement"/> where the tag
    /// name matches the <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to extract the value from.</param>
    /// <param name="propertyName">The name of the tag to search for to get the value.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage GetLogMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogMessageFromElement);

    /// <summary>
    /// Tries to get a child <see cref="LogMessage"/> from the current <paramref name="xmlElement"/> where the tag
    /// name matches the <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to extract the value from.</param>
    /// <param name="propertyName">The name of the tag to search for to get the value.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="LogMessage"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogMessage? TryGetLogMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogMessageFromElement);

    /// <summary>
    /// Gets an array of <see cref="LogMessage"/> types from the current <paramref name="xmlElement"/> where the tag
    /// name matches the <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to extract the value from.</param>
    /// <param name="propertyName">The name of the tag to search for to get the value.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>An array of <see cref="LogMessage"/> objects or an empty array if not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogMessage> GetLogMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogMessageFromElement);

    /// <summary>
    /// Tries to get an array of <see cref="LogMessage"/> types from the current <paramref name="xmlElement"/> where the tag
    /// name matches the <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to extract the value from.</param>
    /// <param name="propertyName">The name of the tag to search for to get the value.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>An array of <see cref="LogMessage"/> objects or <see langword="null"/> if not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogMessage>? TryGetLogMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogMessageFromElement);
}
