namespace Torrinix.Actors.Sites.Requests;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Request message for adding a new selmelix within the system.
/// Contains all the necessary information to add a new selmelix including identification fields and a selmelix
/// </summary>
[XmlType("AddSelmelixRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed partial record AddSelmelixRequestMessage
	: RequestMessage<ISelmelixDevice>, IAddSelmelixRequestMessage
{
	/// <summary>
	/// Pinned to this sealed type so its equality never matches another request type that carries
	/// the same device.
	/// </summary>
	protected override Type EqualityContract => typeof(AddSelmelixRequestMessage);

	/// <summary>
	/// Initializes a new instance of the <see cref="AddSelmelixRequestMessage"/> class.
	/// Creates a new request message for adding a selmelix with the specified Selmelix device.
	/// </summary>
	/// <param name="actorId">The unique identifier of the actor performing the request.</param>
	/// <param name="source">The source of the request (user, admin, device, or system).</param>
	/// <param name="request">The Selmelix ontology containing all the information about the new selmelix.</param>
	public AddSelmelixRequestMessage(IMessage correlation, Guid actorId, ISelmelixDevice request, RequestSource? source = null)
		: base(correlation, actorId, request, source)
	{ }

	/// <summary>
	/// The route string is written under "_t" in both JSON and XML; readers depend on this exact
	/// value.
	/// </summary>
	[XmlElement("_t")]
	[JsonPropertyName("_t")]
	public override string Type => "Actors/Sites/Requests/AddSelmelix";

	/// <summary>
	/// The device is read from "request" and passed on with the null-forgiving operator, so a
	/// missing property is not caught at this point.
	/// </summary>
	internal AddSelmelixRequestMessage(JsonElement json)
		: base(json.GetSelmelixDevice("request")!, json)
	{ }

	/// <summary>
	/// The device child is looked up with defaultPrefix, so it is found in the message namespace.
	/// </summary>
	internal AddSelmelixRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetSelmelixDeviceFromElement("request", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
	{ }

	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	/// <summary>
	/// Open the wrapper, then write the attributes, then the children, then close; attributes
	/// written after a child element would be rejected.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AddSelmelixRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Pairs this request with its own notification type, so an outcome stays tied to the selmelix
	/// request.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new AddSelmelixNotificationMessage(this, response, targetActorId);

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append($"AddSelmelixRequestMessage");
		builder.Append(" { ");
		// A separating space is added only when members were printed.
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode()
		=> base.GetHashCode();

	/// <summary>
	/// When both sides are the same instance the base comparison is skipped.
	/// </summary>
	public bool Equals(AddSelmelixRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
}
