/*
 * Wraps a forecast-update-notification request together with its response and a target actor id as
 * a notification message, and reads or writes it as JSON or XML. Every constructor and the JSON,
 * equality, hash and member-printing overrides hand straight to NotificationMessage, so the stored
 * state lives in the base record. This type adds its XML element name, a fixed request-type path
 * written as "_rt", and an EqualityContract naming this exact type for record equality.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary/>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ForecastUpdateNotificationNotificationMessage")]
	public sealed record ForecastUpdateNotificationNotificationMessage : NotificationMessage 
	{
		/// <summary/>
		protected override Type EqualityContract => typeof(ForecastUpdateNotificationNotificationMessage);

		/// <summary/>
		public ForecastUpdateNotificationNotificationMessage(IForecastUpdateNotificationRequestMessage request, IResponseMessage response, Guid targetActorId)
			: base(request, response, targetActorId) { }

		/// <summary/>
		internal ForecastUpdateNotificationNotificationMessage(JsonElement json)
			: base(json) { }

		/// <summary/>
		internal ForecastUpdateNotificationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr) { }

		/// <summary/>
		public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

		/// <summary/>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The prefix is left as default so the writer binds the 2030.5 namespace itself;
			// attributes go next because an XmlWriter accepts attributes only before the element
			// gets child content.
			await writer.WriteStartElementAsync(default, "ForecastUpdateNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			// Closes the element opened above; without it the following output would be nested
			// inside this message.
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary/>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType => "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification";
		
		/// <summary/>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("ForecastUpdateNotificationNotificationMessage");
			builder.Append(" { ");
			// PrintMembers reports whether it wrote any member, and that decides the space before
			// the brace: with none the text is "ForecastUpdateNotificationNotificationMessage {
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
		public bool Equals(ForecastUpdateNotificationNotificationMessage other) => ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor for with-expressions; forwarding to the base copy is enough because
		/// this record declares no fields of its own.
		/// </summary>
		private ForecastUpdateNotificationNotificationMessage(ForecastUpdateNotificationNotificationMessage original) : base(original) { }
	}
}
