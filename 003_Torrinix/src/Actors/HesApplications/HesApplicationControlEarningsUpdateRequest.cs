/*
 * Represents a request that carries a control identifier and an optional earnings payload on top
 * of the inherited installation request. It can be built from arguments, from a JsonElement or
 * from an XmlElement, and it writes back to JSON or XML under the names "controlId" and "data".
 * Equality, hashing, the string form and the copy constructor are written out by hand. Each of
 * them calls the base record first and then adds ControlId and ControlEarnings, so inherited state
 * always comes before this type's two members.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationControlEarningsUpdateRequest")]
public sealed record HesApplicationControlEarningsUpdateRequest
: HesApplicationRequest
, IHesApplicationControlEarningsUpdateRequest
{
    protected override Type EqualityContract => typeof(HesApplicationControlEarningsUpdateRequest);
    public HesApplicationControlEarningsUpdateRequest(
        string controlId
        , Guid installationId
        , IControlEarnings? controlEarnings = default)
    : base(installationId)
    {
        ControlId = controlId;
        ControlEarnings = controlEarnings;
    }
    /// <summary>
    /// Earnings are read with a TryGet helper, so a JSON object without "data" is expected and can
    /// leave ControlEarnings null.
    /// </summary>
    internal HesApplicationControlEarningsUpdateRequest(JsonElement json)
    : base(json)
    {
        ControlEarnings = ControlEarningsJsonSerializer.TryGetControlEarnings(json, "data");
        ControlId = json.GetString("controlId");
    }
    internal HesApplicationControlEarningsUpdateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Earnings and ControlId are both looked up with defaultPrefix.
        ControlEarnings = ControlEarningsXmlSerializer.TryGetControlEarningsFromElement(xmlElement, "data", defaultPrefix, nsmgr);
        ControlId = xmlElement.GetStringFromElement("controlId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Inherited properties are written first, then "controlId", then the nullable earnings under
    /// "data".
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteString("controlId"u8, ControlId);
        writer.SafeWriteObject("data", ControlEarnings);
    }
    /// <summary>
    /// Attributes must be written right after the start element and before any child element,
    /// because XmlWriter does not accept attributes once content has begun.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "HesApplicationControlEarningsUpdateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The call order here fixes the XML child order: base elements, then controlId, then data.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("controlId", default, default, ControlId).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("data", default, default, ControlEarnings).ConfigureAwait(false);
    }

    [XmlElement("controlId")]
    [JsonPropertyName("controlId")]
    public string ControlId { get; init; }

    [XmlElement("data")]
    [JsonPropertyName("data")]
    public IControlEarnings? ControlEarnings { get; init; }

    [XmlElement("type")]
    [System.Text.Json.Serialization.JsonPropertyName("type")]
    public override HesApplicationRequestType Type => HesApplicationRequestType.ControlEarningsUpdateRequest;

    /// <summary>
    /// Gives output like "HesApplicationControlEarningsUpdateRequest { &lt;base members&gt;,
    /// ControlId = c1, ControlEarnings = ... }". PrintMembers here always returns true, so the
    /// space before '}' is always added.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("HesApplicationControlEarningsUpdateRequest");
        builder.Append(" { ");
        if(PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// The ", " separator is added only when the base wrote at least one member, so there is never
    /// a leading comma.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if(base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ControlId = ");
        builder.Append(ControlId);
        builder.Append(", ControlEarnings = ");
        builder.Append(ControlEarnings);
        
        return true;
    }

    /// <summary>
    /// Combines the hashes as (base * -1521134295 + hash(ControlId)) * -1521134295 +
    /// hash(ControlEarnings). In the default unchecked context the products wrap on overflow
    /// instead of throwing.
    /// </summary>
    public override int GetHashCode()
    => (base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ControlId!)) * -1521134295 + EqualityComparer<IControlEarnings?>.Default.GetHashCode(ControlEarnings!);

    /// <summary>
    /// other.ControlId is read only after base.Equals(other) succeeds, because &amp;&amp;
    /// short-circuits.
    /// </summary>
    public bool Equals(HesApplicationControlEarningsUpdateRequest? other)
    => ReferenceEquals(this, other) || base.Equals(other) && ControlId == other.ControlId && EqualityComparer<IControlEarnings?>.Default.Equals(ControlEarnings, other.ControlEarnings);

    /// <summary>
    /// Used by `with` expressions. The earnings reference is copied, so the original and the copy
    /// share the same IControlEarnings instance.
    /// </summary>
    private HesApplicationControlEarningsUpdateRequest(HesApplicationControlEarningsUpdateRequest original)
    : base(original)
    {
        ControlId = original.ControlId;
        ControlEarnings = original.ControlEarnings;
    }
}
