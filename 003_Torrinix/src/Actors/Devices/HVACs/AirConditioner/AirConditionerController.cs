/*
 * Gives the air-conditioner vertex its typed record and its request builders, adding no fields of
 * its own: construction, JSON output, printing and hashing all go to the HVACController base. A
 * client reaches a device through CollectionRequestBuilder, whose Guid indexer yields a
 * RequestBuilder for that id, and whose Request() yields a collection request that parses its
 * items with AirConditionerJsonSerializer.GetAirConditioner. RequestBuilder then picks the parser:
 * Request() passes GetAirConditioner and yields AirConditioner results, while the internal
 * Controller() passes GetAirConditionerController. Each nested record overrides EqualityContract
 * and its typed Equals, so records of different types stay apart even when their base values
 * match.
 */
#nullable enable
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Vertices = Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.HVACs.AirConditioner;

/// <summary>
/// Fully implements a IAirConditioner type entity edge device type graph entity.
/// </summary>
public sealed record AirConditionerController : HVACController, IAirConditioner
{
	/// <inheritdoc />
	protected override Type EqualityContract => typeof(AirConditionerController);

	/// <summary>
	/// Converts a JSON element to a AirConditionerController instance.
	/// </summary>
	/// <param name="json">The JSON node to convert.</param>
	/// <returns>The converted AirConditionerController instance.</returns>
	internal AirConditionerController(JsonElement json) : base(json)
	{
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <inheritdoc />
	[JsonPropertyName("pk")]
	[XmlElement("pk")]
	public override string Type => "Actors/Devices/HVACs/AirConditioner/AirConditioner";

	/// <inheritdoc />
	public override string ToString()
	{
		// Builds the record text by hand in the usual record form. If the base prints "Id = 5",
		// the result is "AirConditionerController { Id = 5 }", and if it prints nothing the result
		// is "AirConditionerController { }".
		var builder = new StringBuilder();
		builder.Append("AirConditionerController");
		builder.Append(" { ");
		// PrintMembers returns whether it wrote any members. The padding space goes in only then,
		// so an empty body does not get a second space before the closing brace.
		if (PrintMembers(builder)) builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	/// <inheritdoc />
	public override int GetHashCode() => base.GetHashCode();
	
	/// <inheritdoc />
	public bool Equals(AirConditionerController? other) => (ReferenceEquals(this, other)) || (base.Equals(other));

	/// <seealso cref="Vertices.Vertex(Vertices.Vertex)"/>
	private AirConditionerController(AirConditionerController original) : base(original)
	{}
	
	/// <inheritdoc />
	public new class CollectionRequestBuilder
		: Vertices.VertexCollectionRequestBuilder {
		/// <seealso cref="EdgeDeviceController.CollectionRequestBuilder(TorrinixGraphClient)"/>
		internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
		{ }

		/// <inheritdoc />
		public AirConditionerController.RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

		/// <inheritdoc />
		public AirConditionerCollectionRequest Request() => new(TorrinixGraphClient);

		/// <inheritdoc />
		public sealed record AirConditionerCollectionRequest : Vertices.VertexCollectionRequest<AirConditioner, AirConditionerCollectionRequest>
		{	/// <inheritdoc />
			/// <summary>
			/// Returns this exact type, so record equality checks that go through the contract can
			/// tell this request apart from other VertexCollectionRequest records that hold the
			/// same values.
			/// </summary>
			protected override Type EqualityContract => typeof(AirConditionerCollectionRequest);

			/// <seealso cref="RequestBase{TResourceType,TReturn,TBuilder}.RequestBase(TorrinixGraphClient,ResourceAllocator,Expression)"/>
			/// <seealso cref="AirConditionerJsonSerializer.GetAirConditioner(JsonElement)" />
			internal AirConditionerCollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient, AirConditionerJsonSerializer.GetAirConditioner)
			{}

			/// <inheritdoc />
			public override string ToString()
			{
				// Same layout as the controller's ToString, with the nested type's short name as
				// the prefix.
				var builder = new StringBuilder();
				builder.Append("AirConditionerCollectionRequest");
				builder.Append(" { ");
				if (PrintMembers(builder)) builder.Append(' ');
				builder.Append('}');
				return builder.ToString();
			}

			/// <inheritdoc />
			protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

			/// <inheritdoc />
			public override int GetHashCode() => base.GetHashCode();

			/// <inheritdoc />
			public bool Equals(AirConditionerCollectionRequest? other) => (ReferenceEquals(this, other)) || (base.Equals(other));

			/// <summary>
			/// Private copy constructor that record with-expressions use to clone; all copied state
			/// is in the base, so it only forwards the original.
			/// </summary>
			private AirConditionerCollectionRequest(AirConditionerCollectionRequest original) : base(original)
			{}
		}
	}

	/// <inheritdoc />
	public sealed record RequestBuilder : Vertices.VertexRequestBuilder
	{	/// <inheritdoc />
		/// <summary>
		/// Returns the builder's own type, so equality through the contract does not treat it as
		/// the same as another VertexRequestBuilder that has the same id and client.
		/// </summary>
		protected override Type EqualityContract => typeof(RequestBuilder);

		/// <seealso cref="VertexRequestBuilder(Guid,TorrinixGraphClient)"/>
		internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
		{}

		/// <inheritdoc />
		public AirConditionerRequest<AirConditioner> Request() => new(ControllerId, TorrinixGraphClient, AirConditionerJsonSerializer.GetAirConditioner);

		/// <inheritdoc />
		// ReSharper disable once MemberCanBePrivate.Global
		internal AirConditionerRequest<AirConditionerController> Controller() => new(ControllerId, TorrinixGraphClient, AirConditionerJsonSerializer.GetAirConditionerController);

		/// <inheritdoc />
		public override string ToString()
		{
			// Prints only "RequestBuilder" with no outer type name, so this text alone does not
			// say which device type built it.
			var builder = new StringBuilder();
			builder.Append("RequestBuilder");
			builder.Append(" { ");
			if (PrintMembers(builder)) builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}

		/// <inheritdoc />
		protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

		/// <inheritdoc />
		public override int GetHashCode() => base.GetHashCode();

		/// <inheritdoc />
		public bool Equals(RequestBuilder? other) => (ReferenceEquals(this, other)) || (base.Equals(other));

		/// <summary>
		/// Clone constructor for with-expressions; the id and client are held by the base, so
		/// copying is left to it.
		/// </summary>
		private RequestBuilder(RequestBuilder original) : base(original) {}

		/// <summary>
		/// Defines the request collection container(s) for building a specific type of data request from EdgeDeviceController entity.
		/// </summary>
		/// <typeparam name="T">The type of entity(s) to return.</typeparam>
		public sealed record AirConditionerRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T> where T : Vertices.Vertex, IAirConditioner
		{	/// <inheritdoc />
			/// <summary>
			/// Uses the closed generic type, so AirConditionerRequest&lt;AirConditioner&gt; and
			/// AirConditionerRequest&lt;AirConditionerController&gt; report different contracts
			/// even when they share an id and client.
			/// </summary>
			protected override Type EqualityContract => typeof(AirConditionerRequest<T>);

			/// <seealso cref="EdgeDeviceController.RequestBuilder.EntityRequest{T}(Guid,TorrinixGraphClient,ResourceAllocator{T})"/>
			internal AirConditionerRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T>? allocator) : base(id, torrinixGraphClient, allocator)
			{}

			/// <inheritdoc />
			public override string ToString()
			{
				// The literal prefix leaves out the type argument, so both closed forms print as
				// "AirConditionerRequest { ... }" and differ only in the member text from the
				// base.
				var builder = new StringBuilder();
				builder.Append("AirConditionerRequest");
				builder.Append(" { ");
				if (PrintMembers(builder)) builder.Append(' ');
				builder.Append('}');
				return builder.ToString();
			}

			/// <inheritdoc />
			protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

			/// <inheritdoc />
			public override int GetHashCode() => base.GetHashCode();

			/// <inheritdoc />
			// ReSharper disable once MemberCanBePrivate.Global
			public bool Equals(AirConditionerRequest<T>? other) => (ReferenceEquals(this, other)) || (base.Equals(other));

			// ReSharper disable once UnusedMember.Local
			private AirConditionerRequest(AirConditionerRequest<T> original) : base(original) {}
		}
	}
}
