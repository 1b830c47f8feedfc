/*
 * Models a request that carries one Guid identifier, moves it to and from JSON and XML, and gives
 * it value equality and a printable form. The identifier is set once, either by the public
 * constructor, by an internal constructor that reads an "id" value, or through the init accessor,
 * and is held in _id. ToJson and the XML writers emit that same value under "id", and ToXmlAsync
 * wraps it in an element in the urn:ieee:std:2030.5:ns namespace. Equality and hashing combine the
 * record's type with _id.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(TypeName = "GetSigningAuthorityCertificateRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetSigningAuthorityCertificateRequest : IGetSigningAuthorityCertificateRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<GetSigningAuthorityCertificateRequest>
{
    private readonly Guid _id;
    
    /// <summary>
    /// Equality and hashing both mix in this type, so two requests are equal only when both are
    /// exactly this type and carry the same Guid.
    /// </summary>
    private Type EqualityContract => typeof(GetSigningAuthorityCertificateRequest);

    public GetSigningAuthorityCertificateRequest(Guid id) => Id = id;

    internal GetSigningAuthorityCertificateRequest(System.Text.Json.JsonElement json)
    {
        Id = json.GetGuid("id");
    }

    internal GetSigningAuthorityCertificateRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    }


    /// <summary>
    /// Writes no start or end of an object itself, so whatever encloses the "id" property has to be
    /// opened and closed by the caller.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        writer.WriteGuid("id", Id);
    }

    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Attributes must come after the start tag and before any child element, which is why the
        // three writes run in this order; this type has no attributes, so that step writes
        // nothing.
        await writer.WriteStartElementAsync(null, "GetSigningAuthorityCertificateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);
    }

    [JsonPropertyName("id")]
    [XmlElement("id")]
    public Guid Id
    {
        get => _id;
        init => _id = value;
    }
    
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetSigningAuthorityCertificateRequest");
        builder.Append(" { ");
        // PrintMembers always appends the Id and returns true, so the result reads like
        // "GetSigningAuthorityCertificateRequest { Id = <guid> }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Id = ");
        builder.Append(Id.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(_id));
    }

    public bool Equals(GetSigningAuthorityCertificateRequest? other)
    {
        return ReferenceEquals(this, other) || other != null &&
            EqualityContract == other.EqualityContract &&
            EqualityComparer<Guid>.Default.Equals(_id, other._id);
    }
}
