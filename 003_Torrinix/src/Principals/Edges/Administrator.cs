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
	///   Identifies a principal as holding the Administrator role.
	/// </summary>
	[XmlType (TypeName = "Administrator", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record Administrator
		: PrincipalRole, IAdministrator {
		/// <summary>
		///  Override the property to instead return the concrete type.
		/// </summary>
		protected override Type EqualityContract => typeof(Administrator);

		/// <summary>
		///   Creates an instance of an Administrator
		/// </summary>
		/// <param name="id">The assigned resource id for this vertex.</param>
		/// <param name="relatedPartitionKey">The assigned partition for the resource in the graph.</param>
		/// <param name="sinkId">Gets the assigned id of the sink vertex (the vertex being pointed to).</param>
		/// <param name="vertexId">Gets the assigned id of the source vertex (the vertex that has the edge pointing to another resource).</param>
		public Administrator(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) 
			: base(id, relatedPartitionKey, sinkId, vertexId) {
		}

		/// <summary>
		/// Parsing of the shared edge fields is left to PrincipalRole; this type adds no JSON
		/// fields of its own.
		/// </summary>
		internal Administrator (JsonElement json) : base (json) {}

		/// <summary>
		/// The prefix and namespace manager come already resolved from AdministratorXmlSerializer,
		/// which substitutes "ns" and the element's default manager.
		/// </summary>
		internal Administrator (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base (xmlElement, defaultPrefix, nsmgr) {}

		/// <inheritdoc cref="PrincipalRole.ToJson" />
		public override void ToJson (Utf8JsonWriter writer) {
			// JSON output is exactly the base output; the role is told apart only by the
			// Relationship value, "Principals/Administrator".
			base.ToJson (writer);
		}

		/// <inheritdoc cref="PrincipalRole.ToXmlAsync" />
		public override async ValueTask ToXmlAsync (System.Xml.XmlWriter writer           ) {
			// The element name and namespace are fixed here and must match the XmlType attribute,
			// or written XML will not read back as this type.
			await writer.WriteStartElementAsync ( (string?) null, "Administrator", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
			// Attributes have to be written before any child elements, since an XmlWriter cannot
			// add attributes once content has started.
			await WriteXmlAttributesAsync(writer).ConfigureAwait (false);
			await WriteXmlElementsAsync (writer).ConfigureAwait (false);
			await writer.WriteEndElementAsync ().ConfigureAwait (false);
		}

		/// <summary>
		///   the relationship, or edge, that this relationship type represents.
		/// </summary>
		[JsonPropertyName ("r"), XmlElement ("r")]
		public override string Relationship => "Principals/Administrator";

		/// <inheritdoc cref="PrincipalRole.ToString" />
		public override string ToString() {
			var builder = new StringBuilder();
			builder.Append("Administrator");
			builder.Append(" { ");
			// Matches the compiler-generated record format, e.g. "Administrator { ... }", adding a
			// space only when the base printed members.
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
		public bool Equals(Administrator? other) {
			// A reference check short-circuits the field comparison; the base comparison includes
			// EqualityContract, so an Administrator never equals a Device with the same ids.
			return ReferenceEquals(this, other) || base.Equals(other);
		}

		/// <summary>
		///   Creates a non-destructive mutation of this instance.
		/// </summary>
		private Administrator(Administrator original) : base(original) {
		}

	}
}
#pragma warning restore 1591
