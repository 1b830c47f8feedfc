/*
 * Defines the notification record for an add-to-role request and adds no state of its own. Its
 * request type is fixed as "Actors/Groups/Requests/AddToRole". Construction, JSON and XML reading,
 * serialization, equality and hashing all delegate to NotificationMessage. Only the wrapping XML
 * element name and the record type distinguish it from other notifications.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors;
using Torrinix.Messaging;
namespace Torrinix.Actors.Groups.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddToRoleNotificationMessage")]
	public sealed record AddToRoleNotificationMessage : NotificationMessage
	{
		protected override Type EqualityContract
		{
			get
			{
				return typeof(AddToRoleNotificationMessage);
			}
		}

		/// <summary>
		/// Typing the request parameter as IAddToRoleRequestMessage means a notification built here
		/// can only wrap an add-to-role request; the base stores the request, the response and the
		/// target actor id.
		/// </summary>
		public AddToRoleNotificationMessage(IAddToRoleRequestMessage request, IResponseMessage response, Guid targetActorId)
			: base(request, response, targetActorId)
		{
		}

		internal AddToRoleNotificationMessage(JsonElement json)
			: base(json)
		{
		}

		internal AddToRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
		{
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "AddToRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// A constant per type, so the request type never depends on deserialized input.
		/// </summary>
		[JsonPropertyName("_rt")]
		[XmlElement("_rt")]
		public override string RequestType
		{
			get
			{
				return "Actors/Groups/Requests/AddToRole";
			}
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("AddToRoleNotificationMessage");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// No fields are added, so two instances are equal exactly when the base comparison
		/// succeeds.
		/// </summary>
		public bool Equals(AddToRoleNotificationMessage other)
		{
			if ((object)this == other)
			{
				return true;
			}
			if (!base.Equals((NotificationMessage)other))
			{
				return false;
			}
			return true;
		}

		private AddToRoleNotificationMessage(AddToRoleNotificationMessage original)
			: base(original)
		{
		}
	}
}
