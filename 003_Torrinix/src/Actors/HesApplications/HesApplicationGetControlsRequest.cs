/*
 * Represents a request that adds no state of its own to the inherited installation request; only
 * its Type value, GetControlsRequest, sets it apart. Constructors, ToJson, PrintMembers, hashing
 * and equality all pass straight to the base record. ToXmlAsync only adds the wrapping element in
 * the 2030.5 namespace around the inherited WriteXmlAttributesAsync and WriteXmlElementsAsync,
 * which this type does not override.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationGetControlsRequest")]
public sealed record HesApplicationGetControlsRequest
: HesApplicationRequest
, IHesApplicationGetControlsRequest
{
    protected override Type EqualityContract => typeof(HesApplicationGetControlsRequest);
    public HesApplicationGetControlsRequest(Guid installationId)
    : base(installationId)
    {
    }
    internal HesApplicationGetControlsRequest(JsonElement json)
    : base(json)
    {
    }
    internal HesApplicationGetControlsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// The element name and namespace repeat the values in the XmlType attribute on this record.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "HesApplicationGetControlsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [XmlElement("type")]
    [System.Text.Json.Serialization.JsonPropertyName("type")]
    public override HesApplicationRequestType Type => HesApplicationRequestType.GetControlsRequest;

    /// <summary>
    /// With no base members this yields "HesApplicationGetControlsRequest { }", since " { " is
    /// followed directly by '}'. Otherwise a space is added before the brace.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("HesApplicationGetControlsRequest");
        builder.Append(" { ");
        if(PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// No fields are added here, so requests with equal base state hash the same.
    /// </summary>
    public override int GetHashCode()
    => base.GetHashCode();

    public bool Equals(HesApplicationGetControlsRequest? other)
    => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Used by `with` expressions. Only the base state is copied, because there is nothing else to
    /// copy.
    /// </summary>
    private HesApplicationGetControlsRequest(HesApplicationGetControlsRequest original)
    : base(original)
    {
    }
}
