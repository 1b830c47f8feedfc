/*
 * Holds a single optional string, Name, in an immutable record and converts it to and from JSON
 * and XML. It works the same way as the request record: internal constructors parse, ToJson and
 * ToXmlAsync write, and ToString gives a record-style form.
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

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "LogStatusNotificationResponse")]
public sealed record LogStatusNotificationResponse : ILogStatusNotificationResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    
    public LogStatusNotificationResponse(string? name = default)
    {
        Name = name;
    }

    /// <summary>
    /// Both parsing constructors read name through Try helpers, so Name is the only value and may
    /// stay null.
    /// </summary>
    internal LogStatusNotificationResponse(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    internal LogStatusNotificationResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; }

    /// <summary>
    /// A Name of x gives LogStatusNotificationResponse { Name = x }. A null Name appends nothing,
    /// which leaves two spaces before the brace.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("LogStatusNotificationResponse");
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
        // Throws InsufficientExecutionStackException when the remaining stack runs low, as in the
        // request record.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Name = ");
        builder.Append(Name);
        return true;
    }

    /// <summary>
    /// Writes only the name property, inside an object the caller has already opened and will
    /// close.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", Name);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Wraps the element output in a LogStatusNotificationResponse element in the 2030.5
        // namespace. Attributes come before elements, as an XmlWriter requires.
        await writer.WriteStartElementAsync(null, "LogStatusNotificationResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes exist, so this returns a completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default(ValueTask);
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }
}
