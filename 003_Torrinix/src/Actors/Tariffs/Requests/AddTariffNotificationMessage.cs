/*
 * Notification record that pairs an add-tariff request with its response and the id of the target
 * actor, all held by the NotificationMessage base; it can also be rebuilt from JSON or from an XML
 * element. JSON output and member printing are left to the base; this record adds only its XML
 * element name and its request-type tag.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTariffNotificationMessage")]
	public sealed record AddTariffNotificationMessage : NotificationMessage
	{
		public AddTariffNotificationMessage(IAddTariffRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }
		internal AddTariffNotificationMessage(JsonElement json) : base(json) { }
		internal AddTariffNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The element is opened in the IEEE 2030.5 namespace. Attributes are written before
			// child elements because XmlWriter cannot add attributes once element content has
			// started.
			await writer.WriteStartElementAsync(null, "AddTariffNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// This is the same string as AddTariffRequestMessage.Type, so a notification names the
		/// kind of request it reports on.
		/// </summary>
		[XmlElement("_rt")]
		[JsonPropertyName("_rt")]
		public override string RequestType => "Actors/Tariffs/Requests/AddTariff";

		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("AddTariffNotificationMessage");
			builder.Append(" { ");
			if (PrintMembers(builder)) builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}
	}
}
