/*
 * Holds one optional string, Type, with record value semantics and hand-written JSON and XML
 * reading and writing. Every form uses the member name "type": the JsonElement and XmlElement
 * constructors read it, and ToJson and ToXmlAsync write it. Renaming it means changing all four
 * and the attributes on Type.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.HistoricalData;

[XmlType(TypeName = "SelmelixGetHistoricalDataRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGetHistoricalDataRequest : ISelmelixGetHistoricalDataRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Equals compares this value, so an instance only matches another instance of this exact type.
    /// </summary>
    private Type EqualityContract
    {
        get { return typeof(SelmelixGetHistoricalDataRequest); }
    }

    public SelmelixGetHistoricalDataRequest(string? type = null)
    {
        Type = type;
    }

    internal SelmelixGetHistoricalDataRequest(JsonElement json)
    {
        Type = json.TryGetString("type");
    }

    internal SelmelixGetHistoricalDataRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Type = xmlElement.TryGetStringFromElement("type", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes just the type member, with no enclosing braces, unlike ToXmlAsync, which writes its
    /// own wrapper element.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("type", Type);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixGetHistoricalDataRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because XmlWriter refuses attributes once element
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
    }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string? Type { get; init; }

    /// <summary>
    /// Prints the contents of this object to a string.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();

        sb.Append("SelmelixGetHistoricalDataRequest");
        sb.Append(" { ");
        // PrintMembers always returns true. A null Type prints "SelmelixGetHistoricalDataRequest {
        // Type =  }", and "abc" prints "SelmelixGetHistoricalDataRequest { Type = abc }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');

        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when
        // printing nests very deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Type = ");
        builder.Append(Type);
        return true;
    }

    public override int GetHashCode()
    {
        // A null Type hashes to 0, which leaves only the scaled type-contract hash, so equal
        // values still give equal hashes.
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.Type);
    }

    public bool Equals(SelmelixGetHistoricalDataRequest? other)
    {
        // Strings are compared ordinally, so two instances whose Type is null are equal, and a
        // null other gives false.
        return !(other is null) && EqualityContract == other.EqualityContract && EqualityComparer<string?>.Default.Equals(Type, other.Type);
    }

    /// <summary>
    /// With expressions use this constructor, so a new property must also be copied here.
    /// </summary>
    private SelmelixGetHistoricalDataRequest(SelmelixGetHistoricalDataRequest original)
    {
        Type = original.Type;
    }
}
