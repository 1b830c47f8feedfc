using System;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Represents an automatic transfer switch virtual actor definition
/// </summary>
[XmlType("AutomaticTransferSwitchDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AutomaticTransferSwitchDefinition
	: VirtualActorDefinition, IAutomaticTransferSwitchDefinition
{
	/// <summary>
	/// Creates an automatic transfer switch virtual actor definition
	/// </summary>
	/// <param name="name">A name for the actor</param>
	/// <param name="configuration">The configuration settings for the actors connection</param>
	/// <param name="description">An optional description about the virtual actor</param>
	/// <param name="hashTags">An optional collection of descriptive hashtags</param>
	/// <param name="isRemoved">Determines if the actor is inactive and removed</param>
	/// <param name="removedDate">An optional date when the actor is no longer active</param>
	public AutomaticTransferSwitchDefinition(
		string name,
		IComponentConfiguration? configuration = null,
		string? description = null,
		IEnumerable<string>? hashTags = null,
		bool? isRemoved = null,
		DateTimeOffset? removedDate = null)
		: base(name, description, hashTags, isRemoved, removedDate)
	{
		Configuration = configuration;
	}

	/// <summary>
	/// Base fields are read first by the base constructor; only the optional configuration is added
	/// here, and it is null when the property is absent.
	/// </summary>
	internal AutomaticTransferSwitchDefinition(JsonElement json)
		: base(json)
	{
		Configuration = json.TryGetComponentConfiguration("configuration");
	}

	internal AutomaticTransferSwitchDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		// The configuration child is looked up with the same prefix as the base fields; keep this
		// in step with how it is written.
		Configuration = xmlElement.TryGetComponentConfigurationFromElement("configuration", defaultPrefix, nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		// Base properties are written first; the configuration follows in the same object, and the
		// Safe writer is given the value even when it is null.
		writer.SafeWriteObject("configuration", Configuration);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is written in the 2030.5 namespace so the XML reader's default namespace
		// binding finds it again.
		await writer.WriteStartElementAsync(null, "AutomaticTransferSwitchDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before any child element; XmlWriter does not allow attributes
		// after element content has started.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Written after the base elements, so configuration is always the last child.
		await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
	}

	/// <summary>
	/// The configuration parameters for connecting to an automatic transfer switch actor
	/// </summary>
	[JsonPropertyName("configuration")]
	[XmlElement("configuration")]
	public IComponentConfiguration? Configuration { get; init; }

	public override string ToString()
	{
		var builder = new System.Text.StringBuilder();
		builder.Append("AutomaticTransferSwitchDefinition");
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <summary>
	/// Always returns true because Configuration is printed even when null, so ToString always adds
	/// the trailing space before the closing brace.
	/// </summary>
	protected override bool PrintMembers(System.Text.StringBuilder builder)
	{
		if (base.PrintMembers(builder))
			builder.Append(", ");
		builder.Append("Configuration = "); builder.Append((object?)(Configuration));
		return true;
	}
}
