using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests
{
	/// <summary>
	/// Record AddAutomaticTranferSwitchNotificationMessage.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddAutomaticTranferSwitchNotificationMessage")]
	public sealed record AddAutomaticTranferSwitchNotificationMessage : NotificationMessage
	{
		/// <summary>
		/// Gets the equality contract.
		/// </summary>
		/// <value>The equality contract.</value>
		protected override Type EqualityContract => typeof(AddAutomaticTranferSwitchNotificationMessage);

		/// <summary>
		/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage" /> class.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <param name="response">The response.</param>
		/// <param name="targetActorId">The target actor identifier.</param>
		public AddAutomaticTranferSwitchNotificationMessage(IAddAutomaticTranferSwitchRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage" /> class.
		/// </summary>
		/// <param name="json">The JSON.</param>
		internal AddAutomaticTranferSwitchNotificationMessage(JsonElement json) : base(json)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage" /> class.
		/// </summary>
		/// <param name="xmlElement">The XML element.</param>
		/// <param name="defaultPrefix">The default prefix.</param>
		/// <param name="nsmgr">The nsmgr.</param>
		internal AddAutomaticTranferSwitchNotificationMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
		{
		}
		/// <summary>
		/// To the json.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void ToJson(Utf8JsonWriter writer)
		{
			// Adds no fields of its own, so the JSON form is exactly what the base notification
			// writes.
			base.ToJson(writer);
		}

		/// <summary>
		/// To the XML asynchronous.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
		{
			// Element name and namespace must match the XmlType attribute, or the XML readers,
			// which bind "ns" to this namespace, will not find it again.
			await writer.WriteStartElementAsync(null, "AddAutomaticTranferSwitchNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes are written before child elements because XmlWriter only accepts
			// attributes while the start tag is still open.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		/// <summary>
		/// Gets the RequestType.
		/// </summary>
		/// <value>The type.</value>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override String RequestType => "Actors/Sites/Requests/AddAutomaticTranferSwitch";

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Builds the output in the same shape as a compiler-generated record ToString, with
			// the type name followed by the members in braces.
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(AddAutomaticTranferSwitchNotificationMessage));
			builder.Append(" { ");
			// The separating space is only added when the base printed at least one member, so an
			// empty message prints without an extra space inside the braces.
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
			// Declares no fields of its own, so the base hash is used and stays consistent with
			// the base equality in Equals.
			return base.GetHashCode();
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns><c>true</c> if the current object is equal to the <paramref name="other">other</paramref> parameter; otherwise, <c>false</c>.</returns>
		public bool Equals(AddAutomaticTranferSwitchNotificationMessage? other) => other is not null && ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor used by the record's with-expressions; it must chain to the base copy
		/// so the inherited state is carried over.
		/// </summary>
		private AddAutomaticTranferSwitchNotificationMessage(AddAutomaticTranferSwitchNotificationMessage original) : base(original)
		{
		}
	}

}
