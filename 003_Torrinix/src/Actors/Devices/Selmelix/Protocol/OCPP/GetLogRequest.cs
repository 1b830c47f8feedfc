/*
 * Holds five request values as an immutable record: a log parameters object, a log type, a 64-bit
 * request id and two optional 32-bit retry values. It converts itself to and from JSON and XML.
 * Parsing goes through the internal constructors, which the GetLogRequestJsonSerializer and
 * GetLogRequestXmlSerializer extensions call. Output goes through ToJson and ToXmlAsync, and
 * ToString gives a record-style text form.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetLogRequest")]
public sealed record GetLogRequest : IGetLogRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    
    /// <summary>
    /// Only Retries and RetryInterval have defaults. Log is stored as given, without a null check.
    /// </summary>
    public GetLogRequest(ILogParametersType log, LogType logType, long requestId, int? retries = default, int? retryInterval = default)
    {
        Log = log;
        LogType = logType;
        RequestId = requestId;
        Retries = retries;
        RetryInterval = retryInterval;
    }

    /// <summary>
    /// Each value comes from the property of the same camel-case name. Only the two retry values
    /// use TryGetInt32, so they are the only results that can be null.
    /// </summary>
    internal GetLogRequest(JsonElement json)
    {
        Log = json.GetLogParametersType("log");
        LogType = json.GetLogType("logType");
        RequestId = json.GetInt64("requestId");
        Retries = json.TryGetInt32("retries");
        RetryInterval = json.TryGetInt32("retryInterval");
    }

    /// <summary>
    /// log and logType are looked up with an empty prefix, while the other three use defaultPrefix.
    /// nsmgr must resolve whichever prefix each lookup uses.
    /// </summary>
    internal GetLogRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Log = xmlElement.GetLogParametersTypeFromElement("log", "", nsmgr);
        LogType = xmlElement.GetLogTypeFromElement("logType", "", nsmgr);
        RequestId = xmlElement.GetInt64FromElement("requestId", defaultPrefix, nsmgr);
        Retries = xmlElement.TryGetInt32FromElement("retries", defaultPrefix, nsmgr);
        RetryInterval = xmlElement.TryGetInt32FromElement("retryInterval", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("log")]
    [XmlElement("log")]
    public ILogParametersType Log { get; init; }

    [JsonPropertyName("logType")]
    [XmlElement("logType")]
    public LogType LogType { get; init; }

    [JsonPropertyName("requestId")]
    [XmlElement("requestId")]
    public long RequestId { get; init; }

    [JsonPropertyName("retries")]
    [XmlElement("retries")]
    public int? Retries { get; init; }

    [JsonPropertyName("retryInterval")]
    [XmlElement("retryInterval")]
    public int? RetryInterval { get; init; }

    /// <summary>
    /// Yields text such as GetLogRequest { Log = ..., LogType = ..., RequestId = 7, Retries = 3,
    /// RetryInterval = }. PrintMembers always returns true, so a space always comes before the
    /// closing brace.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("GetLogRequest");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when little stack remains. This guards
        // against deep nesting through the ToString of Log, which the next Append(object) call
        // invokes.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Log = ");
        builder.Append(Log);
        builder.Append(", LogType = ");
        builder.Append(LogType.ToString());
        builder.Append(", RequestId = ");
        builder.Append(RequestId.ToString());
        builder.Append(", Retries = ");
        // A null Retries or RetryInterval prints as nothing, because Nullable<int>.ToString
        // returns an empty string when no value is present.
        builder.Append(Retries.ToString());
        builder.Append(", RetryInterval = ");
        builder.Append(RetryInterval.ToString());
        return true;
    }

    /// <summary>
    /// Writes only the five properties, not the braces, so the caller must have started a JSON
    /// object and must end it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("log", Log);
        writer.WriteStringEnum("logType", LogType);
        writer.WriteInt64("requestId", RequestId);
        writer.SafeWriteInt32("retries", Retries);
        writer.SafeWriteInt32("retryInterval", RetryInterval);
    }

    /// <summary>
    /// Attributes must be written before the child elements, because an XmlWriter rejects
    /// attributes once element content has begun.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "GetLogRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes exist, so this returns an already completed ValueTask and does not touch the
    /// writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default(ValueTask);
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("log", null, null, Log).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("logType", null, null, LogType).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("retries", null, null, Retries).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("retryInterval", null, null, RetryInterval).ConfigureAwait(false);
    }
}
