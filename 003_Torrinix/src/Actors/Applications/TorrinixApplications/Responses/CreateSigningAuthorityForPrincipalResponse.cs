/*
 * Holds the single result of creating a signing authority for a principal, a Guid, and moves it
 * between this record and JSON, XML and text. Parsed values enter through the internal JsonElement
 * and XmlElement constructors. Output goes through ToJson, or through ToXmlAsync, which opens the
 * element, calls the attribute hook and then the element hook, and closes it. The name
 * signingAuthorityId appears in both readers, both writers and the serializer attributes, so a
 * rename has to change all of them together. Equality, hashing and ToString are written out by
 * hand over the type and its one field.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// The namespace and type name here match the literals that ToXmlAsync writes, so changing only one
/// side makes them differ.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "CreateSigningAuthorityForPrincipalResponse")]
public sealed record CreateSigningAuthorityForPrincipalResponse : ICreateSigningAuthorityForPrincipalResponse
{
    /// <summary>
    /// This is private because the record is sealed. Equals and GetHashCode both fold it in, so
    /// only another instance of this exact type can compare equal.
    /// </summary>
    private Type EqualityContract => typeof(CreateSigningAuthorityForPrincipalResponse);

    public CreateSigningAuthorityForPrincipalResponse(Guid signingAuthorityId)
    {
        SigningAuthorityId = signingAuthorityId;
    }

    internal CreateSigningAuthorityForPrincipalResponse(JsonElement json)
    {
        SigningAuthorityId = json.GetGuid("signingAuthorityId");
    }

    internal CreateSigningAuthorityForPrincipalResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        SigningAuthorityId = xmlElement.GetGuidFromElement("signingAuthorityId", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // No object is opened or closed here, so the caller must already be inside a JSON object
        // when it writes this named value.
        writer!.WriteGuid("signingAuthorityId", SigningAuthorityId);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer!.WriteStartElementAsync(null, "CreateSigningAuthorityForPrincipalResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go first because XmlWriter cannot add attributes to an element once child
        // content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer!.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes, so the completed task keeps this call in ToXmlAsync
        // synchronous.
        return ValueTask.CompletedTask;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer!.WriteGuidToElementAsync("signingAuthorityId", null, null, SigningAuthorityId).ConfigureAwait(false);
    }

    [JsonPropertyName("signingAuthorityId"), XmlElement("signingAuthorityId")]
    public Guid SigningAuthorityId { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("CreateSigningAuthorityForPrincipalResponse");
        builder.Append(" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // When printing nests too deeply, this throws InsufficientExecutionStackException instead
        // of overflowing the stack.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("SigningAuthorityId = ");
        builder.Append(SigningAuthorityId.ToString());

        // The result is always true because one member is always written, so ToString gives
        // "CreateSigningAuthorityForPrincipalResponse { SigningAuthorityId = <hyphenated Guid> }".
        return true;
    }


    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Equal Guids in this type give equal hashes, which keeps hashing consistent with Equals.
        return EqualityContract.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(SigningAuthorityId);
    }

    /// <inheritdoc/>
    public bool Equals(CreateSigningAuthorityForPrincipalResponse? other)
    {
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<Guid>.Default.Equals(SigningAuthorityId, other.SigningAuthorityId));
    }

    private CreateSigningAuthorityForPrincipalResponse(CreateSigningAuthorityForPrincipalResponse original)
    {
        // With-expressions clone through this constructor. Guid is a value type, so the copy
        // shares no state with the original.
        SigningAuthorityId = original.SigningAuthorityId;
    }

}
