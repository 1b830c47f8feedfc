/*
 * Defines the notification record for a user synchronization request. It is built from a request,
 * its response and a target actor id, or read back from JSON or XML. It adds no state of its own,
 * so every constructor, ToJson, PrintMembers, GetHashCode and Equals defer to NotificationMessage.
 * Only the XML root element name and the RequestType string belong to this record.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using Torrinix;
using Torrinix.Messaging;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SynchronizeUserNotificationMessage")]
public sealed record SynchronizeUserNotificationMessage : NotificationMessage
{
	public SynchronizeUserNotificationMessage(ISynchronizeUserRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request, response, targetActorId)
	{
	}
	internal SynchronizeUserNotificationMessage(JsonElement json)
		: base(json)
	{
	}
	internal SynchronizeUserNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
	}
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The start element, the attributes and then the child elements must be written in this
		// order, because XmlWriter rejects attributes once element content has begun; the root
		// goes into the urn:ieee:std:2030.5:ns namespace with no explicit prefix.
		await writer.WriteStartElementAsync(null, "SynchronizeUserNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Under the key "_rt" this carries the same path string that SynchronizeUserRequestMessage
	/// exposes as Type under "_t".
	/// </summary>
	[System.Text.Json.Serialization.JsonPropertyName("_rt")]
 	[XmlElement("_rt")]
 	public override string RequestType => "Principals/ServicePrincipals/Requests/SynchronizeUser";

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("SynchronizeUserNotificationMessage");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}
	public bool Equals(SynchronizeUserNotificationMessage other)
	{
		return (object)this == other || base.Equals(other);
	}
}
