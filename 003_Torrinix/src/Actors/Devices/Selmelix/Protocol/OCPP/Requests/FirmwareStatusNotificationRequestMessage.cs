/*
 * Defines the request message that carries a firmware status notification to an actor and turns it
 * into a notification once a response exists. It is built either from a correlation message, an
 * actor id, the wrapped request and an optional source, or rebuilt from JSON or XML. In the JSON
 * and XML cases the wrapped request is read from a child named "request" before the base reads the
 * rest. ToNotification pairs this request with its response and target actor in a
 * FirmwareStatusNotificationNotificationMessage.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareStatusNotificationRequestMessage")]
	public sealed record FirmwareStatusNotificationRequestMessage : GrainRequestMessage<IFirmwareStatusNotificationRequest>, IFirmwareStatusNotificationRequestMessage
	{
		protected override Type EqualityContract
		{
			get { return typeof(FirmwareStatusNotificationRequestMessage); }
		}

		public FirmwareStatusNotificationRequestMessage(IMessage correlation, Guid actorId,
				IFirmwareStatusNotificationRequest request, RequestSource? source = default)
				: base(correlation, actorId, request, source)
		{
		}

		/// <summary>
		/// The nested request is parsed first because the base constructor takes it as an argument.
		/// </summary>
		internal FirmwareStatusNotificationRequestMessage(JsonElement json) : base(json.GetFirmwareStatusNotificationRequest("request"), json)
		{
		}

		/// <summary>
		/// The nested request is read with an empty prefix, while the outer defaultPrefix goes only
		/// to the base.
		/// </summary>
		internal FirmwareStatusNotificationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
				: base(xmlElement.GetFirmwareStatusNotificationRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "FirmwareStatusNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// A fixed type tag, "_t", that identifies this kind of request in serialized output.
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string? Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification";

		/// <summary>
		/// Passes this request, the response and the target actor id to the notification's
		/// constructor.
		/// </summary>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			return new FirmwareStatusNotificationNotificationMessage(this, response, targetActorId);
		}

		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.Append("FirmwareStatusNotificationRequestMessage");

			sb.Append(" { ");
			if (PrintMembers(sb))
			{
				sb.Append(' ');
			}
			sb.Append('}');

			return sb.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public bool Equals(FirmwareStatusNotificationRequestMessage? other)
		{
			return ReferenceEquals(this, other) || base.Equals(other);
		}
	}
}
