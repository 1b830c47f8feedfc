using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests
{
	/// <summary>
	/// Record AddTransformerRequestMessage.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTransformerRequestMessage")]
	public sealed record AddTransformerRequestMessage : RequestMessage<ITransformerDefinition>, IAddTransformerRequestMessage
	{
		/// <summary>
		/// Gets the equality contract.
		/// </summary>
		/// <value>The equality contract.</value>
		protected override Type EqualityContract => typeof(AddTransformerRequestMessage);

		/// <summary>
		/// Initializes a new instance of the <see cref="AddTransformerRequestMessage" /> class.
		/// </summary>
		/// <param name="correlation">The correlation.</param>
		/// <param name="actorId">The actor identifier.</param>
		/// <param name="request">The request.</param>
		/// <param name="source">The source.</param>
		public AddTransformerRequestMessage(IMessage correlation, Guid actorId, ITransformerDefinition request, RequestSource? source = default) : base(correlation, actorId, request, source)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AddTransformerRequestMessage" /> class.
		/// </summary>
		/// <param name="json">The JSON.</param>
		internal AddTransformerRequestMessage(JsonElement json) : base(json.GetTransformerDefinition("request"), json)
		{
			
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AddTransformerRequestMessage" /> class.
		/// </summary>
		/// <param name="xmlElement">The XML element.</param>
		/// <param name="defaultPrefix">The default prefix.</param>
		/// <param name="nsmgr">The nsmgr.</param>
		internal AddTransformerRequestMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetTransformerDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}
		/// <summary>
		/// To the json.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void ToJson(Utf8JsonWriter writer)
		{
			// The transformer definition is not written here, so it must be written by the base
			// under "request", the name both constructors read.
			base.ToJson(writer);
		}

		/// <summary>
		/// To the XML asynchronous.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
		{
			// Element name and namespace must match the XmlType attribute so the XML readers can
			// find this element again.
			await writer.WriteStartElementAsync(null, "AddTransformerRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes have to come before child elements while the start tag is still open.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>The type.</value>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override String Type => "Actors/Sites/Requests/AddTransformer";

		/// <summary>
		/// Converts to notification.
		/// </summary>
		/// <param name="response">The response.</param>
		/// <param name="targetActorId">The target actor identifier.</param>
		/// <returns>NotificationMessage.</returns>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			// Each request type maps to its own notification type, so responses to this request
			// are always reported as AddTransformerNotificationMessage.
			return new AddTransformerNotificationMessage(this, response, targetActorId);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(AddTransformerRequestMessage));
			builder.Append(" { ");
			// The space is appended only when the base printed members, so an empty message keeps
			// the braces tight.
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <summary>
		/// Prints the members.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <returns><c>true</c> if members were printed, <c>false</c> otherwise.</returns>
		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public override int GetHashCode()
		{
			// Declares no extra fields, so the base hash stays consistent with the base equality
			// in Equals.
			return base.GetHashCode();
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns><c>true</c> if the current object is equal to the <paramref name="other">other</paramref> parameter; otherwise, <c>false</c>.</returns>
		public bool Equals(AddTransformerRequestMessage? other) => other is not null && ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor used by with-expressions; it chains to the base copy so the request
		/// payload and inherited state are carried over.
		/// </summary>
		private AddTransformerRequestMessage(AddTransformerRequestMessage original) : base(original)
		{
		}
	}

}
