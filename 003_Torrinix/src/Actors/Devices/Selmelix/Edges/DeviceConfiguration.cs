/*
 * Defines an outgoing graph edge record that carries an optional configuration definition and can
 * be built from arguments, a JsonElement or an XmlElement, then written back to JSON or XML. Every
 * construction, serialization, printing, hashing and equality path lets the base EdgeOut handle
 * its own members first and then adds the Configuration member. The XML element name and namespace
 * used for writing match the XmlType attribute on the record.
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
using Torrinix.Actors.Configuration;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Edges
{
	[XmlType("DeviceConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record DeviceConfiguration : EdgeOut, IDeviceConfiguration
	{
		/// <summary>
		/// Configuration is optional and stays null when no definition is given.
		/// </summary>
		public DeviceConfiguration(
			Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId,
			IConfigurationDefinition? configuration = default)
			: base(id, relatedPartitionKey, sinkId, vertexId)
		{
			this.Configuration = configuration;
		}

		/// <summary>
		/// The base constructor reads the shared edge fields from the same JSON object, and the Try
		/// lookup gives a nullable result, so Configuration may end up null.
		/// </summary>
		internal DeviceConfiguration(JsonElement json)
			: base(json)
		{
			Configuration = json.TryGetConfigurationDefinition("configuration");
		}

		internal DeviceConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
		{
			// defaultPrefix is passed here, so the configuration element is looked up in the
			// same namespace it was written in.
			Configuration = xmlElement.TryGetConfigurationDefinitionFromElement(
				$"configuration", defaultPrefix, nsmgr);
		}

		#region Json serialization
		public override void ToJson(Utf8JsonWriter writer)
		{
			// The base fields are written first, so "configuration" follows them within the same
			// JSON object.
			base.ToJson(writer);
			writer.SafeWriteObject<IConfigurationDefinition>("configuration", Configuration);
		}
		#endregion


		#region Xml serialization
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(default, "DeviceConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes must be written before any child content, because XmlWriter rejects
			// attributes once element content has started.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			// Child elements follow the base order, with "configuration" written last and no
			// explicit prefix or namespace.
			await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.SafeWriteObjectToElementAsync(
				"configuration", default, default, Configuration).ConfigureAwait(false);
		}

		#endregion

		[JsonPropertyName("configuration")]
		[XmlElement("configuration")]
		public IConfigurationDefinition? Configuration { get; init; }

		/// <summary>
		/// A fixed path string identifies this edge type, whatever the instance data.
		/// </summary>
		[JsonPropertyName("r")]
		[XmlElement("r")]
		public override string? Relationship => "Actors/Devices/Selmelix/DeviceConfiguration";

		#region ToString
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("DeviceConfiguration");
			sb.Append(" { ");
			// This override always returns true, so the output looks like "DeviceConfiguration {
			// …, Configuration = x }", with a space before the closing brace.
			if (PrintMembers(sb))
			{
				sb.Append(' ');
			}

			sb.Append('}');
			return sb.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			// A comma is added only when the base wrote something, so the output never starts with
			// a stray separator.
			if (base.PrintMembers(builder))
			{
				builder.Append(", ");
			}

			builder.Append($"{nameof(Configuration)} = ");
			builder.Append(Configuration);
			return true;
		}
		#endregion

		#region Clone and equality testing

		public override int GetHashCode()
		{
			int hashCode = base.GetHashCode();
			// The base hash is combined with the configuration hash using the multiplier
			// -1521134295, and a null Configuration adds 0.
			hashCode = hashCode * -1521134295 + EqualityComparer<IConfigurationDefinition?>.Default.GetHashCode(Configuration);
			return hashCode;
		}

		public bool Equals(DeviceConfiguration? other)
		{
			// Configuration is compared only after base.Equals succeeds, and that comparison reads
			// other's value.
			return (ReferenceEquals(this, other)) || (base.Equals(other) &&
			       EqualityComparer<IConfigurationDefinition?>.Default.Equals(Configuration, other!.Configuration));
		}

		/// <summary>
		/// A record copy through with goes through this constructor, and the configuration
		/// reference is shared rather than cloned.
		/// </summary>
		private DeviceConfiguration(DeviceConfiguration original)
			: base(original)
		{
			Configuration = original.Configuration;
		}

		#endregion
	}
}
