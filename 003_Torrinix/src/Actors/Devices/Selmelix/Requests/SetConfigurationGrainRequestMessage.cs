using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// Implementation of GrainRequestMessage for SetConfigurationGrain_.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetConfigurationGrainRequestMessage")]
	public sealed record SetConfigurationGrainRequestMessage : GrainRequestMessage<ISetConfigurationRequest>, ISetConfigurationGrainRequestMessage
	{
		/// <inheritdoc/>
		protected override Type EqualityContract => typeof(SetConfigurationGrainRequestMessage);

		/// <summary>
		/// The optional source defaults to null and is passed unchanged to the base.
		/// </summary>
		public SetConfigurationGrainRequestMessage(IMessage correlation, Guid actorId, ISetConfigurationRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }
		/// <summary>
		/// Initializes a new instance of SetConfigurationGrainRequestMessage with values read from the specified JsonElement.
		/// </summary>
		/// <param name="json">The json element for reading the object's serialized values.</param>
		internal SetConfigurationGrainRequestMessage(System.Text.Json.JsonElement json) : base(json.GetSetConfigurationRequest("request"), json) { }
		/// <summary>
		/// Initializes a new instance of SetConfigurationGrainRequestMessage with values read from the specified XmlElement.
		/// </summary>
		/// <param name="xmlElement">The XmlElement for reading the object's serialized values.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespaces and prefixes expected to be encountered in the xml.</param>
		internal SetConfigurationGrainRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.GetSetConfigurationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }
		/// <inheritdoc/>
		public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			// Only base members are serialized; the type string comes from the Type property.
			base.ToJson(writer);
		}
		/// <inheritdoc/>
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
		{
			// The root element name must match the XmlType name so that XML readers recognise this
			// message.
			await writer.WriteStartElementAsync(null, "SetConfigurationGrainRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes precede child elements, as XmlWriter requires.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		/// <inheritdoc/>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type => "Actors/Devices/Selmelix/Requests/SetConfigurationGrain";
		/// <inheritdoc/>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SetConfigurationGrainNotificationMessage(this, response, targetActorId);
		/// <inheritdoc/>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append("SetConfigurationGrainRequestMessage");
			builder.Append(" { ");
			// The space before the closing brace is added only when members were printed.
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}
		/// <inheritdoc/>
		protected override bool PrintMembers(System.Text.StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// Hashing defers to the base, consistent with Equals, which also uses the base
			// comparison.
			return base.GetHashCode();
		}
		/// <inheritdoc/>
		public bool Equals(SetConfigurationGrainRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
	}
}
