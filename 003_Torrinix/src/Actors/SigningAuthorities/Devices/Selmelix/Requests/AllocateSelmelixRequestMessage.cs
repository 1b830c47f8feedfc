/*
 * Request envelope record for AllocateSelmelix, built on RequestMessage around an
 * IAllocateSelmelixRequest. The public constructor takes a correlating message, actor id, request
 * and optional source. The JSON and XML constructors first read the inner request from a "request"
 * child, because the base needs it as an argument, and then let the base read the rest. When the
 * request is paired with a response, ToNotification wraps both in an
 * AllocateSelmelixNotificationMessage for the target actor. Serialization, equality, hashing and
 * printing otherwise defer to the base.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Messaging;



/// <summary>
/// AllocateSelmelixRequestMessage
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AllocateSelmelixRequestMessage")]
public sealed partial record AllocateSelmelixRequestMessage : RequestMessage<Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAllocateSelmelixRequest>, Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAllocateSelmelixRequestMessage
{
};



public sealed partial record AllocateSelmelixRequestMessage
{
	/// <summary>
	/// Construct AllocateSelmelixRequestMessage
	/// </summary>
	public AllocateSelmelixRequestMessage(IMessage correlation, Guid actorId, Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAllocateSelmelixRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
	{
	}

	/// <summary>
	/// Construct AllocateSelmelixRequestMessage from JSON element
	/// </summary>
	internal AllocateSelmelixRequestMessage(JsonElement json) :
		base(json.GetAllocateSelmelixRequest("request"), json)
	{
	}

	/// <summary>
	/// Construct AllocateSelmelixRequestMessage from XML element
	/// </summary>
	internal AllocateSelmelixRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
		base(xmlElement.GetAllocateSelmelixRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}


	/// <summary>
	/// Write AllocateSelmelixRequestMessage to <see cref="Utf8JsonWriter"/>
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	/// <summary>
	/// Serialize AllocateSelmelixRequestMessage to <see cref="XmlWriter"/>
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens the element in the urn:ieee:std:2030.5:ns namespace with a null prefix, leaving
		// the writer to use the binding in scope.
		await writer.WriteStartElementAsync(null, "AllocateSelmelixRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must come before any child element, while the start tag is still open, or the
		// XmlWriter rejects them.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element only after the base has written all children, including the wrapped
		// request.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
}


public partial record AllocateSelmelixRequestMessage
{
	/// <summary>
	/// Type tag emitted as "_t" in JSON and XML. It equals the notification's "_rt" value, which
	/// ties a notification back to this request type.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix";

	/// <summary>
	/// Pairs this request with its response so the target actor gets an
	/// AllocateSelmelixNotificationMessage.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new AllocateSelmelixNotificationMessage(this, response, targetActorId);
}


public partial record AllocateSelmelixRequestMessage
{
	/// <summary>
	/// Prints in record style. A base print of "X = 1" gives "AllocateSelmelixRequestMessage { X =
	/// 1 }", and a false return from PrintMembers gives "AllocateSelmelixRequestMessage { }".
	/// </summary>
	public override string ToString()
	{
		var s = new StringBuilder();
		s.Append(nameof(AllocateSelmelixRequestMessage));
		s.Append(" { ");
		if (PrintMembers(s))
		{
			s.Append(' ');
		}
		s.Append('}');
		return s.ToString();
	}

	/// <summary>
	/// Adds nothing, because this record declares no members beyond the base.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	/// <summary>
	/// Defers to the base hash, consistent with equality deferring to the base.
	/// </summary>
	public override int GetHashCode()
		=> base.GetHashCode();
}

public partial record AllocateSelmelixRequestMessage
{
	/// <summary>
	/// Returns true at once for the same reference; otherwise the comparison is left to the base.
	/// </summary>
	public bool Equals(AllocateSelmelixRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Reports this exact type, so record equality treats it as distinct from other request
	/// messages with equal base fields.
	/// </summary>
	protected override Type EqualityContract
		=> typeof(AllocateSelmelixRequestMessage);

	/// <summary>
	/// Private copy constructor for cloning a sealed record. All copying happens in the
	/// RequestMessage base.
	/// </summary>
	private AllocateSelmelixRequestMessage(AllocateSelmelixRequestMessage original) : base(original)
	{
	}
}
