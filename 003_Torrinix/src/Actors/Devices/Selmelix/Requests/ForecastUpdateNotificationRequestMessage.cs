/*
 * Carries one forecast-update-notification request to an actor, identified by a Guid, together
 * with a correlation message and an optional request source, and reads or writes that envelope as
 * JSON or XML. The JSON and XML constructors first parse the nested "request" member into the
 * typed request, then give the same source to GrainRequestMessage for the envelope fields.
 * ToNotification turns the request into the matching
 * ForecastUpdateNotificationNotificationMessage, and the "_t" path written here is the same string
 * that message reports as its "_rt" request type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary/>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ForecastUpdateNotificationRequestMessage")]
	public sealed record ForecastUpdateNotificationRequestMessage : GrainRequestMessage<IForecastUpdateNotificationRequest>, IForecastUpdateNotificationRequestMessage 
	{
		/// <summary/>
		protected override Type EqualityContract => typeof(ForecastUpdateNotificationRequestMessage);

		/// <summary/>
		public ForecastUpdateNotificationRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId, IForecastUpdateNotificationRequest request, RequestSource? source = default)
			: base(correlation, actorId, request, source) { }

		/// <summary/>
		internal ForecastUpdateNotificationRequestMessage(JsonElement json)
			: base(json.GetForecastUpdateNotificationRequest("request"), json) { }

		/// <summary/>
		internal ForecastUpdateNotificationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement.GetForecastUpdateNotificationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

		/// <summary/>
		public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

		/// <summary/>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The element name and namespace repeat this record's XmlType attribute; attributes
			// must follow straight after, since the writer rejects them once child elements start.
			await writer.WriteStartElementAsync(default, "ForecastUpdateNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary/>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type => "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification";
		
		/// <summary/>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new ForecastUpdateNotificationNotificationMessage(this, response, targetActorId);
		
		/// <summary/>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("ForecastUpdateNotificationRequestMessage");
			builder.Append(" { ");
			// A true result means at least one member was written, so a separating space goes
			// before the closing brace; false gives "ForecastUpdateNotificationRequestMessage {
			// }".
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}
		
		/// <summary/>
		protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
		
		/// <summary/>
		public override int GetHashCode() => base.GetHashCode();

		/// <summary/>
		public bool Equals(ForecastUpdateNotificationRequestMessage other) => ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Private because the record is sealed; with-expressions reach it through the record's
		/// clone, and it only needs the base copy since the state sits in GrainRequestMessage.
		/// </summary>
		private ForecastUpdateNotificationRequestMessage(ForecastUpdateNotificationRequestMessage original) : base(original) { }
	}
}
