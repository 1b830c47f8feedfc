/*
 * A response record that carries either a certificate chain result or a request error, and can be
 * read back from JSON or XML. It is built from a request plus a result, from a request plus an
 * exception through ForException, or from a "result" property or child element. JSON output,
 * member printing, hashing and equality all defer to the base record because this type adds no
 * state. XML output wraps the base's attributes and elements in an element named after the type in
 * the "urn:ieee:std:2030.5:ns" namespace. The "_t" property identifies the message kind.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Authentication.Certificates.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using JetBrains.Annotations;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[XmlType(TypeName = "AllocateSigningAuthorityResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed partial record AllocateSigningAuthorityResponseMessage : ResponseMessage<ICertificateChainResult>, IAllocateSigningAuthorityResponseMessage
{
    /// <summary>
    /// Record equality compares EqualityContract, so an instance of this type never equals another
    /// response type that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(AllocateSigningAuthorityResponseMessage);
    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public AllocateSigningAuthorityResponseMessage(IRequestMessage request, ICertificateChainResult result) : base(request, result)
    {
    }


    /// <summary>
    /// Error path. It is private, so outside code reaches it only through ForException.
    /// </summary>
    private AllocateSigningAuthorityResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    {
    }

    [PublicAPI]
    public static AllocateSigningAuthorityResponseMessage ForException(RequestMessage request, RequestException e) => new AllocateSigningAuthorityResponseMessage(request, e);

    /// <summary>
    /// The null-forgiving operator adds no runtime check, so whatever the lookup returns for a
    /// missing "result" reaches the base unchanged.
    /// </summary>
    internal AllocateSigningAuthorityResponseMessage(JsonElement json)
        : base(json.TryGetCertificateChainResult("result")!, json)
    {
    }

    /// <summary>
    /// The result child is looked up with an empty prefix, while the base receives the caller's
    /// defaultPrefix.
    /// </summary>
    internal AllocateSigningAuthorityResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetCertificateChainResultFromElement("result", defaultPrefix: "", nsmgr: nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes every property, because this type adds none.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: null, localName: "AllocateSigningAuthorityResponseMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must follow the start element directly and come before any child content, so
        // this call has to precede WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Every instance reports this fixed discriminator, whatever the request or result.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority";
	
	#region Object Overrides
	/// <inheritdoc/>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append($"{nameof(AllocateSigningAuthorityResponseMessage)}");
        builder.Append(" { ");
        // The output reads "AllocateSigningAuthorityResponseMessage { members }" when members
        // print, and "AllocateSigningAuthorityResponseMessage { }" otherwise.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(AllocateSigningAuthorityResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by `with` expressions. All copying is left to the base.
    /// </summary>
    private AllocateSigningAuthorityResponseMessage(AllocateSigningAuthorityResponseMessage original) : base(original) { }
    #endregion
}
