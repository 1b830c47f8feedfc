/*
 * Holds the fields every graph edge shares: a Guid id, a related partition key, and a type
 * discriminator that each subclass supplies. It also reads and writes these fields as JSON and
 * XML. Each reader and writer hands the inherited Resource fields to the base first, then handles
 * id, rpk and t. Both readers throw when the t value differs from the subclass's own Type.
 */
#nullable enable
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Text.Json;
using System.ComponentModel.DataAnnotations;

namespace Torrinix.Graph.Edges;

/// <remarks/>
[global::System.Xml.Serialization.XmlTypeAttribute(
	Namespace = "urn:ieee:std:2030.5:ns",
	TypeName = "Edge")]
 public abstract record Edge
	: Resource
	, IEquatable<Edge>
{ 

/// <remarks/>
[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("id")]
[global::System.Xml.Serialization.XmlElementAttribute("id")]
	public global::System.Guid Id
	{
		get;
		init;
	}

/// <remarks/>
[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("rpk")]
[global::System.Xml.Serialization.XmlElementAttribute("rpk")]
	public string RelatedPartitionKey
	{
		get;
		init;
	}

/// <remarks/>
[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("t")]
[global::System.Xml.Serialization.XmlElementAttribute("t")]
	public abstract EdgeType Type
	{
		get;
	}

	/// <summary>
	/// Used when building an edge in code; neither value is checked here.
	/// </summary>
	protected Edge(Guid id, string relatedPartitionKey)
	{
		Id = id;
		RelatedPartitionKey = relatedPartitionKey;
	}

	protected Edge(JsonElement json)
		: base(json)
	{
		// Type is read through the derived override even inside this base constructor, so an edge
		// of one kind cannot be built from JSON tagged as another kind.
		if (json.GetEdgeType("t") != this.Type)
		{
			throw new JsonException("Invalid discriminator specified.");
		}
		Id = json.GetGuid("id");
		RelatedPartitionKey = json.GetString("rpk");
	}
 
	protected Edge(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		// The "t", "id" and "rpk" elements are all looked up with defaultPrefix.
		if (xmlElement.GetEdgeTypeFromElement("t", defaultPrefix, nsmgr) != this.Type)
		{
			// The XML path reports a bad discriminator with the same JsonException type as the
			// JSON path.
			throw new System.Text.Json.JsonException("Invalid discriminator specified.");
		}
		Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
		RelatedPartitionKey = xmlElement.GetStringFromElement("rpk", defaultPrefix, nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		writer.WriteGuid("id", Id);
		writer.WriteString("rpk", RelatedPartitionKey);
		writer.WriteStringEnum("t", Type);
	}


 	/// <summary>
 	/// Attributes must be written straight after the start element and before any child, so the
 	/// attribute pass runs before the element pass.
 	/// </summary>
 	public override async ValueTask ToXmlAsync(XmlWriter writer)
 	{
 		await writer.WriteStartElementAsync(null, "Edge", "urn:ieee:std:2030.5:ns")
 			.ConfigureAwait(false);
 		await this.WriteXmlAttributesAsync(writer)
 			.ConfigureAwait(false);
 		await this.WriteXmlElementsAsync(writer)
 			.ConfigureAwait(false);
 		await writer.WriteEndElementAsync()
 			.ConfigureAwait(false);
 	}
 
 	/// <summary>
 	/// Overrides that call this method get the Resource elements first, followed by id, rpk and t
 	/// in that order.
 	/// </summary>
 	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
 	{
 		await base.WriteXmlElementsAsync(writer)
 			.ConfigureAwait(false);
 		await writer.WriteGuidToElementAsync("id", null, null, Id)
 			.ConfigureAwait(false);
 		await writer.WriteStringToElementAsync("rpk", null, null, RelatedPartitionKey)
 			.ConfigureAwait(false);
 		await writer.WriteStringEnumToElementAsync("t", null, null, Type)
 			.ConfigureAwait(false);
 	}
}
