/*
 * An immutable record that pairs a base64 certificate string with a signing-authority Guid. It is
 * built directly, from the JSON properties "certificateBase64Encoded" and "signingAuthorityId", or
 * from XML child elements of the same names, and it is written back under those names in the same
 * order. XML output opens an element in the "urn:ieee:std:2030.5:ns" namespace, writes no
 * attributes, then writes both fields as children. Equality, hashing, printing and copying all go
 * through EqualityContract and the same two fields, so a field added later must be added to each
 * of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using JetBrains.Annotations;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[XmlType(TypeName = "GetSigningAuthorityCertificateResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetSigningAuthorityCertificateResponse
	: IGetSigningAuthorityCertificateResponse
{
	/// <summary>
	/// This is compared inside Equals and mixed into GetHashCode.
	/// </summary>
	private Type EqualityContract => typeof(GetSigningAuthorityCertificateResponse);

	[PublicAPI]
	public GetSigningAuthorityCertificateResponse(string certificateBase64Encoded, Guid signingAuthorityId)
	{
		CertificateBase64Encoded = certificateBase64Encoded;
		SigningAuthorityId = signingAuthorityId;
	}

	internal GetSigningAuthorityCertificateResponse(JsonElement json)
	{
		CertificateBase64Encoded = json.GetString("certificateBase64Encoded");
		SigningAuthorityId = json.GetGuid("signingAuthorityId");
	}

	internal GetSigningAuthorityCertificateResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		CertificateBase64Encoded = xmlElement.GetStringFromElement("certificateBase64Encoded", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		SigningAuthorityId = xmlElement.GetGuidFromElement("signingAuthorityId", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteString("certificateBase64Encoded", CertificateBase64Encoded);
		writer.WriteGuid("signingAuthorityId", SigningAuthorityId);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(prefix: null, localName: "GetSigningAuthorityCertificateResponse", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// default(ValueTask) is already complete, so awaiting it costs nothing.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringToElementAsync("certificateBase64Encoded", default, default, CertificateBase64Encoded).ConfigureAwait(false);
		await writer.WriteGuidToElementAsync("signingAuthorityId", default, default, SigningAuthorityId).ConfigureAwait(false);
	}

	[JsonPropertyName("certificateBase64Encoded")]
	[XmlElement("certificateBase64Encoded")]
	public string CertificateBase64Encoded { get; init; }

	[JsonPropertyName("signingAuthorityId")]
	[XmlElement("signingAuthorityId")]
	public Guid SigningAuthorityId { get; init; }
	
	#region Object Overrides
	public override string ToString()
	{
	    var builder = new StringBuilder();
	    builder.Append($"{nameof(GetSigningAuthorityCertificateResponse)}");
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
		// Throws InsufficientExecutionStackException instead of overflowing when the stack is
		// nearly exhausted.
		RuntimeHelpers.EnsureSufficientExecutionStack();

		builder.Append("CertificateBase64Encoded = ");
		// The cast selects Append(object). A null certificate appends nothing, which leaves
		// "CertificateBase64Encoded = , ...".
		builder.Append((object?)CertificateBase64Encoded);
		builder.Append(", SigningAuthorityId = ");
		// The Guid uses its default hyphenated format, so a certificate "abc" prints as
		// "GetSigningAuthorityCertificateResponse { CertificateBase64Encoded = abc,
		// SigningAuthorityId = xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx }".
		builder.Append(SigningAuthorityId.ToString());
		return true;
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// The hash is ((h(type) * -1521134295 + h(cert)) * -1521134295) + h(id) in wrapping 32-bit
		// arithmetic. For example, h(type)=1, h(cert)=0 and h(id)=2 give (-1521134295 *
		// -1521134295) + 2, truncated to 32 bits. A null certificate hashes as 0.
		return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(CertificateBase64Encoded)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(SigningAuthorityId);
	}

	/// <inheritdoc/>
	public bool Equals(GetSigningAuthorityCertificateResponse other)
	{
		// && binds tighter than ||, so the same reference returns true at once. A null other
		// returns false, and otherwise the contract and both fields must match.
		return ReferenceEquals(this, other)
				|| other != null
				&& EqualityContract == other.EqualityContract
				&& EqualityComparer<string>.Default.Equals(CertificateBase64Encoded, other.CertificateBase64Encoded)
				&& EqualityComparer<Guid>.Default.Equals(SigningAuthorityId, other.SigningAuthorityId);
	}

	/// <summary>
	/// Copy constructor used by `with` expressions. It copies both fields before the init accessors
	/// apply any overrides.
	/// </summary>
	private GetSigningAuthorityCertificateResponse(GetSigningAuthorityCertificateResponse original)
	{
		CertificateBase64Encoded = original.CertificateBase64Encoded;
		SigningAuthorityId = original.SigningAuthorityId;
	}
	#endregion
}
