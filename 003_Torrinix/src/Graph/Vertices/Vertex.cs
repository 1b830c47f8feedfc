/*
 * Abstract base for graph vertices that adds an identifier and a type discriminator on top of
 * Resource's members. Each derived record supplies Type, and the JSON and XML constructors check
 * the stored "pk" value against it before reading "id". The writers emit Resource's members first,
 * then id and pk. Equality and hashing extend Resource's with Id only.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

/// <summary>
/// Vertex represents the base class from which all graph vertices inherit.
/// </summary>
[XmlType(TypeName="Vertex", Namespace="urn:ieee:std:2030.5:ns")]
public abstract record Vertex : Resource, IVertex
{
#region Properties

	/// <summary>
	/// The discriminator is the graph type.
	/// </summary>
	[JsonPropertyName("pk")]
	[XmlElement("pk")]
	public abstract string Type
	{
		// The base constructors read this before the derived constructor body runs, so an override
		// must not depend on state that the derived constructor sets.
		get;
	}

	[JsonPropertyName("id")]
	[XmlElement("id")]
	public Guid Id
	{
		get;
		init;
	}

#endregion Properties

#region Constructors

	protected Vertex(Guid id)
	{
		Id = id;
	}

	protected Vertex(JsonElement json) : base(json)
	{
		// Rejects data tagged for a different vertex type. The XML constructor throws the same
		// JsonException.
		if (json.GetString("pk") != Type)
			throw new JsonException("Invalid discriminator specified.");

		Id = json.GetGuid("id");
	}

	protected Vertex(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		if (xmlElement.GetStringFromElement("pk", defaultPrefix, nsmgr) != Type)
			throw new JsonException("Invalid discriminator specified.");

		Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
	}

#endregion Constructors

#region JSON Serialization

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);

		// Appends to whatever base.ToJson wrote; Vertex opens and closes no object itself.
		writer.WriteGuid("id", Id);
		writer.WriteString("pk", Type);
	}

#endregion JSON Serialization

#region XML Serialization

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "Vertex", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("pk", null, null,  Type).ConfigureAwait(false);
	}

#endregion XML Serialization

#region Auxiliary

	/// <inheritdoc />
	public override string ToString()
	{
		var builder = new StringBuilder();
		// Uses the literal name Vertex, so a derived record prints as Vertex unless it overrides
		// ToString as well.
		builder.Append(nameof(Vertex));
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder)
	{
		// Adds a separator only when the base printed members.
		if (base.PrintMembers(builder))
			builder.Append(", ");

		builder.Append("Id = ");
		builder.Append(Id);
		builder.Append(", Type = ");
		builder.Append(Type);

		return true;
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Multiplying the base hash before adding Id's hash makes the combination order-sensitive.
		// Type is left out here, just as Equals leaves it out.
		return (((((base.GetHashCode() * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(Id)))));
	}

	/// <inheritdoc />
	public virtual bool Equals(Vertex? other)
	{
		// Reference-equal instances return early. Otherwise other.Id is read only after
		// base.Equals has accepted other, so a null other has to be rejected there.
		return ((object?) (this) == other) || (
			base.Equals(other) && 
			EqualityComparer<Guid>.Default.Equals(Id, other.Id)
			);
	}

	/// <summary>
	/// Copy constructor for with-expressions that chains to Resource's copy constructor and then
	/// copies Id.
	/// </summary>
	protected Vertex(Vertex original) : base(original)
	{
		Id = original.Id;
	}
#endregion Auxiliary
}
