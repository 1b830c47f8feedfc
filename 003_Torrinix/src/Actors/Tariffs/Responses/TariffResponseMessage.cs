/*
 * Represents the reply to a tariff request as an immutable record holding either a tariff result
 * or a request error. It converts that reply between JSON, XML and string form. The parsing
 * constructors pass the decoded result together with the raw element to the base record. The
 * writers delegate to the base and only add the wrapping XML element and the "_t" type tag.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Responses;

[XmlTypeAttribute(TypeName = "TariffResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TariffResponseMessage : ResponseMessage<ITariffResponse>, ITariffResponseMessage
{
    /// <summary>
    /// Pinning the equality contract to this type keeps a TariffResponseMessage from ever comparing
    /// equal to another record that derives from the same base.
    /// </summary>
    protected override System.Type EqualityContract => typeof(TariffResponseMessage);

    /// <summary>
    /// Kept private so that error replies are created only through ForException.
    /// </summary>
    private TariffResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error)
    { }

    public static TariffResponseMessage ForException(RequestMessage request, RequestException e)
        => new TariffResponseMessage(request, e);

    /// <summary>
    /// The result is read from the "result" property with the Try variant rather than a required
    /// read; the base then also gets the whole element.
    /// </summary>
    internal TariffResponseMessage(JsonElement json)
       : base(json.TryGetTariffResponse("result"), json)
    { }

    /// <summary>
    /// The result child is looked up with an empty prefix, while the base reads the rest with the
    /// caller's defaultPrefix and manager.
    /// </summary>
    internal TariffResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
       : base(xmlElement.TryGetTariffResponseFromElement("result", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    { }

    /// <summary>
    /// The override only calls the base, because this record adds no members of its own to
    /// serialize.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before child elements, since XmlWriter rejects attributes once
    /// element content has started.
    /// </summary>
    public async override System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TariffResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed discriminator, written under "_t" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElementAttribute("_t")]
    public override string Type => "Actors/Tariffs/Responses/Tariff";

    /// <summary>
    /// When members are printed the result reads like "TariffResponseMessage { X = 1 }"; when
    /// PrintMembers returns false it is "TariffResponseMessage { }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TariffResponseMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(TariffResponseMessage other)
    {
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; there is no own state to copy.
    /// </summary>
    private TariffResponseMessage(TariffResponseMessage original)
      : base(original)
    { }
}
