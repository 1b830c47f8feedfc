#nullable enable
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;


namespace Torrinix.Actors.CSIP;


/// <summary>
/// Definition of a virtual actor acting as a CSIP aggregator against an IEEE 2030.5 server.
/// </summary> 
[XmlType(TypeName = "CSIPAggregatorDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record CSIPAggregatorDefinition
	: VirtualActorDefinition, ICSIPAggregatorDefinition
{
	/// <inheritdoc/>
	protected override Type EqualityContract
		=> typeof(CSIPAggregatorDefinition);

	/// <summary>
	/// Initializes a new instance of the <see cref="CSIPAggregatorDefinition"/> class.
	/// </summary>
	/// <param name="certificateName">
	/// Value for CertificateName.
	/// </param>
	/// <param name="name">
	/// Value for Name.
	/// </param>
	/// <param name="changeFeedFrom">
	/// Value for ChangeFeedFrom.
	/// </param>
	/// <param name="derServerRootCertificate">
	/// Value for DerServerRootCertificate.
	/// </param>
	/// <param name="description">
	/// Value for Description.
	/// </param>
	/// <param name="endpoint">
	/// Value for Endpoint.
	/// </param>
	/// <param name="hashTags">
	/// Value for HashTags.
	/// </param>
	/// <param name="hesApplicationId">
	/// Value for HesApplicationId.
	/// </param>
	/// <param name="isRemoved">
	/// Value for IsRemoved.
	/// </param>
	/// <param name="isStopped">
	/// Value for IsStopped.
	/// </param>
	/// <param name="pollRates">
	/// Value for PollRates.
	/// </param>
	/// <param name="removedDate">
	/// Value for RemovedDate.
	/// </param>
	public CSIPAggregatorDefinition(
		string? certificateName,
		string? name,
		DateTimeOffset? changeFeedFrom = null,
		string? derServerRootCertificate = null,
		string? description = null,
		string? endpoint = null,
		IEnumerable<string>? hashTags = null,
		Guid? hesApplicationId = null,
		bool? isRemoved = null,
		bool? isStopped = null,
		IEnumerable<IPollRate>? pollRates = null,
		DateTimeOffset? removedDate = null)
		: base(name, description, hashTags, isRemoved, removedDate)
	{
		CertificateName = certificateName;
		ChangeFeedFrom = changeFeedFrom;
		DerServerRootCertificate = derServerRootCertificate;
		Endpoint = endpoint;
		HesApplicationId = hesApplicationId;
		IsStopped = isStopped;
		// The input sequence is copied into an immutable array, so later changes to the caller's
		// collection do not reach this record. A null input stays null rather than becoming an
		// empty list.
		PollRates = pollRates?.ToImmutableArray();
	}


	/// <summary>
	/// Initializes a new instance of the <see cref="CSIPAggregatorDefinition"/> class.
	/// </summary>
	/// <param name="json">
	/// A <see cref="JsonElement"/> from which to construct the CSIPAggregatorDefinition instance.
	/// </param>
	internal CSIPAggregatorDefinition(JsonElement json)
		: base(json)
	{
		CertificateName = json.GetString("certificateName");
		ChangeFeedFrom = json.TryGetDateTimeOffset("changeFeedFrom");
		DerServerRootCertificate = json.TryGetString("derServerRootCertificate");
		Endpoint = json.TryGetString("endpoint");
		HesApplicationId = json.TryGetGuid("hesApplicationId");
		IsStopped = json.TryGetBoolean("isStopped");
		PollRates = json.TryGetPollRateArray("pollRates");
	}


	/// <summary>
	/// Initializes a new instance of the <see cref="CSIPAggregatorDefinition"/> class.
	/// </summary>
	/// <param name="xmlElement">
	/// An <see cref="XmlElement"/> from which to construct the CSIPAggregatorDefinition instance.
	/// </param>
	/// <param name="defaultPrefix">
	/// An optional default namespace prefix to use when resolving namespaces.
	/// </param>
	/// <param name="nsmgr">
	/// An optional <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
	/// </param>
	internal CSIPAggregatorDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		CertificateName = xmlElement.GetStringFromElement("certificateName", defaultPrefix, nsmgr);
		ChangeFeedFrom = xmlElement.TryGetDateTimeOffsetFromElement("changeFeedFrom", defaultPrefix, nsmgr);
		DerServerRootCertificate = xmlElement.TryGetStringFromElement("derServerRootCertificate", defaultPrefix, nsmgr);
		Endpoint = xmlElement.TryGetStringFromElement("endpoint", defaultPrefix, nsmgr);
		HesApplicationId = xmlElement.TryGetGuidFromElement("hesApplicationId", defaultPrefix, nsmgr);
		IsStopped = xmlElement.TryGetBooleanFromElement("isStopped", defaultPrefix, nsmgr);
		// Poll rates are looked up with defaultPrefix, like the other elements. A change to the
		// prefix handling here must keep this lookup matching how
		// the pollRates element is written.
		PollRates = xmlElement.TryGetPollRateArrayFromElement("pollRates", defaultPrefix, nsmgr);
	}


	/// <summary>
	/// Writes a representation of this CSIPAggregatorDefinition instance to a <see cref="Utf8JsonWriter"/>.
	/// </summary>
	/// <param name="writer">
	/// The <see cref="Utf8JsonWriter"/> to write to.
	/// </param>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// Base members are written first, and the property names must match those read by the JSON
		// constructor for a value to round-trip.
		base.ToJson(writer);
		writer.WriteString("certificateName", CertificateName);
		writer.SafeWriteDateTimeOffset("changeFeedFrom", ChangeFeedFrom);
		writer.SafeWriteString("derServerRootCertificate", DerServerRootCertificate);
		writer.SafeWriteString("endpoint", Endpoint);
		writer.SafeWriteGuid("hesApplicationId", HesApplicationId);
		writer.SafeWriteBoolean("isStopped", IsStopped);
		// The Safe writers take nullable values; only certificateName goes through the plain
		// writer.
		writer.SafeWriteObjectArray("pollRates", PollRates);
	}



	/// <summary>
	/// Asynchronously writes an XML representation of the current instance to the specified <see cref="XmlWriter"/>.
	/// </summary>
	/// <param name="writer">The <see cref="XmlWriter"/> to which the XML representation will be written. Cannot be null.</param>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is written in the 2030.5 namespace with no explicit prefix. Attributes must
		// be written before any child element, which is why attributes come before elements here.
		await writer.WriteStartElementAsync(null, "CSIPAggregatorDefinition", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}


	/// <summary>
	/// Asynchronously writes XML elements representing the properties of this instance to the specified <see cref="XmlWriter"/>.
	/// </summary>
	/// <param name="writer">
	/// The <see cref="XmlWriter"/> to which the XML elements will be written. Cannot be <c>null</c>.
	/// </param>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Child elements are written with a null prefix and namespace, so they inherit the
		// enclosing element's namespace.
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("certificateName", null, null, CertificateName)
			.ConfigureAwait(false);
		await writer.SafeWriteDateTimeOffsetToElementAsync("changeFeedFrom", null, null, ChangeFeedFrom)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("derServerRootCertificate", null, null, DerServerRootCertificate)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("endpoint", null, null, Endpoint)
			.ConfigureAwait(false);
		await writer.SafeWriteGuidToElementAsync("hesApplicationId", null, null, HesApplicationId)
			.ConfigureAwait(false);
		await writer.SafeWriteBooleanToElementAsync("isStopped", null, null, IsStopped)
			.ConfigureAwait(false);
		await writer.SafeWriteObjectArrayToElementAsync("pollRates", null, null, PollRates)
			.ConfigureAwait(false);
	}

	/// <summary>
	/// Gets CertificateName
	/// </summary>
	[JsonPropertyName("certificateName")]
	[XmlElement("certificateName")]
	public string? CertificateName { get; init; }


	/// <summary>
	/// Gets ChangeFeedFrom
	/// </summary>
	[JsonPropertyName("changeFeedFrom")]
	[XmlElement("changeFeedFrom")]
	public DateTimeOffset? ChangeFeedFrom { get; init; }


	/// <summary>
	/// Gets DerServerRootCertificate
	/// </summary>
	[JsonPropertyName("derServerRootCertificate")]
	[XmlElement("derServerRootCertificate")]
	public string? DerServerRootCertificate { get; init; }


	/// <summary>
	/// Gets Endpoint
	/// </summary>
	[JsonPropertyName("endpoint")]
	[XmlElement("endpoint")]
	public string? Endpoint { get; init; }


	/// <summary>
	/// Gets HesApplicationId
	/// </summary>
	[JsonPropertyName("hesApplicationId")]
	[XmlElement("hesApplicationId")]
	public Guid? HesApplicationId { get; init; }


	/// <summary>
	/// Gets IsStopped
	/// </summary>
	[JsonPropertyName("isStopped")]
	[XmlElement("isStopped")]
	public bool? IsStopped { get; init; }


	/// <summary>
	/// Gets PollRates
	/// </summary>
	[JsonPropertyName("pollRates")]
	[XmlElement("pollRates")]
	public IReadOnlyList<IPollRate>? PollRates { get; init; } 

	/// <summary>
	/// Indicates whether this instance and a specified object are equal.
	/// </summary>
	/// <param name="other">
	/// The other record.
	/// </param>
	/// <returns>
	/// <c>true</c> if <paramref name="other"/> and this instance are the same type and represent the same
	/// value; otherwise, <c>false</c>.
	/// </returns>
	public bool Equals(CSIPAggregatorDefinition? other)
	{
		// A null argument fails this pattern test, so comparing against null returns false instead
		// of throwing.
		if (other is not CSIPAggregatorDefinition definition)
		{
			return false;
		}
		// The scalar fields are compared as one tuple. PollRates is a list, so it is compared
		// element by element, because the list references differ after parsing even when the
		// contents match.
		return base.Equals(definition) &&
		(CertificateName, ChangeFeedFrom, DerServerRootCertificate, Endpoint, HesApplicationId, IsStopped) ==
		(definition.CertificateName, definition.ChangeFeedFrom, definition.DerServerRootCertificate, definition.Endpoint, definition.HesApplicationId, definition.IsStopped) &&
		PollRates.AreSequenceEqual(definition.PollRates);
	}


	/// <summary>
	/// Returns the hash code for this instance.
	/// </summary>
	/// <returns>
	/// A 32-bit signed integer that is the hash code for this instance.
	/// </returns>
	public override int GetHashCode()
		=> base.GetHashCode() * 16777619 +
		(CertificateName, ChangeFeedFrom, DerServerRootCertificate, Endpoint, HesApplicationId, IsStopped).GetHashCode() +
		PollRates.GetSequentalHashCode();


	/// <summary>
	/// Returns a string that represents the current object.
	/// </summary>
	/// <returns>
	/// A string that represents the current object.
	/// </returns>

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(CSIPAggregatorDefinition));
		builder.Append(" { ");
		// PrintMembers returns true when it wrote something; the extra space then gives the form
		// "CSIPAggregatorDefinition { ... }".
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	///<inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder)
	{
		// The separator is added only when the base printed members, which avoids a leading comma.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("CertificateName = ");
		builder.Append(this.CertificateName);
		builder.Append(", ChangeFeedFrom = ");
		builder.Append(this.ChangeFeedFrom.ToString());
		builder.Append(", DerServerRootCertificate = ");
		builder.Append(this.DerServerRootCertificate);
		builder.Append(", Endpoint = ");
		builder.Append(this.Endpoint);
		builder.Append(", HesApplicationId = ");
		builder.Append(this.HesApplicationId.ToString());
		builder.Append(", IsStopped = ");
		builder.Append(this.IsStopped.ToString());
		builder.Append(", PollRates = ");
		// This appends the list object itself, not its elements.
		builder.Append(this.PollRates);
		return true;
	}


	///<inheritdoc/>
	private CSIPAggregatorDefinition(CSIPAggregatorDefinition original)
		: base(original)
	{
		CertificateName = original.CertificateName;
		ChangeFeedFrom = original.ChangeFeedFrom;
		DerServerRootCertificate = original.DerServerRootCertificate;
		Endpoint = original.Endpoint;
		HesApplicationId = original.HesApplicationId;
		IsStopped = original.IsStopped;
		PollRates = original.PollRates;
	}



}
