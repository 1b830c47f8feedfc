using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// Implementation of NotificationMessage for SuspendHesAppInstallationNotification_.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SuspendHesAppInstallationNotificationMessage")]
	public sealed record SuspendHesAppInstallationNotificationMessage : NotificationMessage<IHesAppInstallationSuspendRequest>
	{
		/// <inheritdoc/>
		protected override Type EqualityContract => typeof(SuspendHesAppInstallationNotificationMessage);
		/// <summary>
		/// Initializes a new instance of SuspendHesAppInstallationNotificationMessage with origin properties from the specified message.
		/// </summary>
		/// <param name="request">The request message that provides the originating properties.</param>
		/// <param name="response">The response to the request.</param>
		/// <param name="targetActorId">The actor id to deliver the notification to.</param>
		public SuspendHesAppInstallationNotificationMessage(ISuspendHesAppInstallationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, request.Request, response, targetActorId) { }
		/// <summary>
		/// Initializes a new instance of SuspendHesAppInstallationNotificationMessage with values read from the specified JsonElement.
		/// </summary>
		/// <param name="json">The json element for reading the object's serialized values.</param>
		internal SuspendHesAppInstallationNotificationMessage(System.Text.Json.JsonElement json) : base(json.GetHesAppInstallationSuspendRequest("request"), json) { }
		/// <summary>
		/// Initializes a new instance of SuspendHesAppInstallationNotificationMessage with values read from the specified XmlElement.
		/// </summary>
		/// <param name="xmlElement">The XmlElement for reading the object's serialized values.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespaces and prefixes expected to be encountered in the xml.</param>
		internal SuspendHesAppInstallationNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.GetHesAppInstallationSuspendRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }
		/// <inheritdoc/>
		public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			// No members beyond the base notification are written, so the JSON shape is the base
			// class's; the request type is exposed via RequestType.
			base.ToJson(writer);
		}
		/// <inheritdoc/>
		public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
		{
			// The element is written in the IEEE 2030.5 namespace with a null prefix, letting the
			// writer pick or reuse a prefix; readers must resolve it through that namespace.
			await writer.WriteStartElementAsync(null, "SuspendHesAppInstallationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes must be written before any child element, otherwise XmlWriter throws.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			// Closes the element opened above; skipping it leaves the document unbalanced.
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		/// <inheritdoc/>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType => "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation";
		/// <inheritdoc/>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append("SuspendHesAppInstallationNotificationMessage");
			builder.Append(" { ");
			// PrintMembers returns true only when it appended something, so the extra space is
			// added only between members and the closing brace.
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
			// No own members to print; delegating keeps the base members in ToString output.
			return base.PrintMembers(builder);
		}
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// Hash code comes only from base state, matching Equals, which also defers to the
			// base.
			return base.GetHashCode();
		}
		/// <inheritdoc/>
		public bool Equals(SuspendHesAppInstallationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	}
}
