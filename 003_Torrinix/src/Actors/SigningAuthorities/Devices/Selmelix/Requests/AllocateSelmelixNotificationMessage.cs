/*
 * Message record for the notification produced when an AllocateSelmelix request is paired with its
 * response and sent to a target actor. It declares no fields of its own. Its constructors forward
 * to NotificationMessage, JSON output is the base's, and equality, hashing and printing defer to
 * the base. This type supplies only its XML element name, its type for equality, and the request
 * type tag.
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
/// AllocateSelmelixNotificationMessage
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AllocateSelmelixNotificationMessage")]
public sealed partial record AllocateSelmelixNotificationMessage : NotificationMessage
{
};



public sealed partial record AllocateSelmelixNotificationMessage
{
	/// <summary>
	/// Construct AllocateSelmelixNotificationMessage
	/// </summary>
	public AllocateSelmelixNotificationMessage(IAllocateSelmelixRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
	{
	}

	/// <summary>
	/// Construct AllocateSelmelixNotificationMessage from JSON element
	/// </summary>
	internal AllocateSelmelixNotificationMessage(JsonElement json) :
		base(json)
	{
	}

	/// <summary>
	/// Construct AllocateSelmelixNotificationMessage from XML
	/// </summary>
	internal AllocateSelmelixNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
		base(xmlElement, defaultPrefix, nsmgr)
	{
	}


	/// <summary>
	/// Write AllocateSelmelixNotificationMessage to <see cref="Utf8JsonWriter"/>
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	/// <summary>
	/// Serialize AllocateSelmelixNotificationMessage to <see cref="XmlWriter"/>
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens the element in the urn:ieee:std:2030.5:ns namespace with a null prefix, leaving
		// the writer to use the binding in scope.
		await writer.WriteStartElementAsync(null, "AllocateSelmelixNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes are written first because an XmlWriter accepts them only while the start tag
		// is still open. Writing them after the child elements would fail.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element only after the base has written every child.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
}


public partial record AllocateSelmelixNotificationMessage
{
	/// <summary>
	/// Request type tag, emitted as "_rt" in both JSON and XML. It is the same string that
	/// AllocateSelmelixRequestMessage writes as "_t".
	/// </summary>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix";
}


public partial record AllocateSelmelixNotificationMessage
{
	/// <summary>
	/// Prints in record style. If the base prints "X = 1", the result is
	/// "AllocateSelmelixNotificationMessage { X = 1 }". If PrintMembers reports nothing written,
	/// the result is "AllocateSelmelixNotificationMessage { }".
	/// </summary>
	public override string ToString()
	{
		var s = new StringBuilder();
		s.Append(nameof(AllocateSelmelixNotificationMessage));
		s.Append(" { ");
		if (PrintMembers(s))
		{
			s.Append(' ');
		}
		s.Append('}');
		return s.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	/// <summary>
	/// Defers to the base because this record adds no members to hash.
	/// </summary>
	public override int GetHashCode()
		=> base.GetHashCode();
}

public partial record AllocateSelmelixNotificationMessage
{
	/// <summary>
	/// Returns true at once for the same reference; otherwise the comparison is left to the base.
	/// </summary>
	public bool Equals(AllocateSelmelixNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Reports this exact type, so record equality treats it as distinct from other
	/// NotificationMessage subtypes with equal base fields.
	/// </summary>
	protected override Type EqualityContract
		=> typeof(AllocateSelmelixNotificationMessage);

	/// <summary>
	/// Copy constructor used when the record is cloned. It is private because the record is sealed,
	/// and all copying happens in the base.
	/// </summary>
	private AllocateSelmelixNotificationMessage(AllocateSelmelixNotificationMessage original) : base(original)
	{
	}
}
