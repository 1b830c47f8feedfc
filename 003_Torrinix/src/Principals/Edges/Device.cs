#pragma warning disable 1591
// Generated from 2030.5 code generators
namespace Torrinix.Principals.Edges {

	using System;
	using System.Text;
	using System.Text.Json;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Text.Json.Serialization;
	using System.Threading.Tasks;
	using static System.Text.Encoding;

	/// <summary>
	///   Identifies a principal as holding the Device role.
	/// </summary>
	[XmlType (TypeName = "Device", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record Device
		: PrincipalRole, IDevice {
		/// <summary>
		///  Override the property to instead return the concrete type.
		/// </summary>
		protected override Type EqualityContract => typeof(Device);

		/// <summary>
		///   Creates an instance of an Device
		/// </summary>
		/// <param name="id">The assigned resource id for this vertex.</param>
		/// <param name="relatedPartitionKey">The assigned partition for the resource in the graph.</param>
		/// <param name="sinkId">Gets the assigned id of the sink vertex (the vertex being pointed to).</param>
		/// <param name="vertexId">Gets the assigned id of the source vertex (the vertex that has the edge pointing to another resource).</param>
		public Device(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) 
			: base(id, relatedPartitionKey, sinkId, vertexId) {
		}

		/// <summary>
		/// All JSON fields are read by PrincipalRole; the Device role adds none.
		/// </summary>
		internal Device (JsonElement json) : base (json) {}

		/// <summary>
		/// The prefix and manager are expected already resolved by DeviceXmlSerializer.
		/// </summary>
		internal Device (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base (xmlElement, defaultPrefix, nsmgr) {}

		/// <inheritdoc cref="PrincipalRole.ToJson" />
		public override void ToJson (Utf8JsonWriter writer) {
			// Output equals the base output; only Relationship, "Principals/Device", marks the
			// role.
			base.ToJson (writer);
		}

		/// <inheritdoc cref="PrincipalRole.ToXmlAsync" />
		public override async ValueTask ToXmlAsync (System.Xml.XmlWriter writer           ) {
			// Element name and namespace must stay in step with the XmlType attribute so the XML
			// round-trips.
			await writer.WriteStartElementAsync ( (string?) null, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
			// Attributes go before child elements, since the writer cannot add attributes once
			// content has started.
			await WriteXmlAttributesAsync(writer).ConfigureAwait (false);
			await WriteXmlElementsAsync (writer).ConfigureAwait (false);
			await writer.WriteEndElementAsync ().ConfigureAwait (false);
		}

		/// <summary>
		///   the relationship, or edge, that this relationship type represents.
		/// </summary>
		[JsonPropertyName ("r"), XmlElement ("r")]
		public override string Relationship => "Principals/Device";

		/// <inheritdoc cref="PrincipalRole.ToString" />
		public override string ToString() {
			var builder = new StringBuilder();
			builder.Append("Device");
			builder.Append(" { ");
			// Produces "Device { ... }", with the trailing space only when members were printed.
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}

		/// <inheritdoc cref="PrincipalRole.PrintMembers" />
		protected override bool PrintMembers(StringBuilder builder) {
			return base.PrintMembers(builder);
		}

		/// <inheritdoc cref="PrincipalRole.GetHashCode" />
		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		///   Determines whether the specific instance is equal to another.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public bool Equals(Device? other) {
			// EqualityContract is checked through the base comparison, so a Device never equals an
			// Administrator with the same ids.
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		///   Creates a non-destructive mutation of this instance.
		/// </summary>
		private Device(Device original) : base(original) {
		}

	}
}
#pragma warning restore 1591
