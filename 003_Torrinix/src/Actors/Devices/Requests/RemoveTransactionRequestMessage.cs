/*
 * A request message that asks for a transaction to be removed. Its payload is an
 * ITransactionDefinition read from the "request" member, and the RequestMessage base reads and
 * writes the remaining fields from the same JSON object or XML element. Type gives the message
 * kind as a fixed string. ToNotification pairs this request with a response to build a
 * RemoveTransactionNotificationMessage for a target actor. The record members delegate to the base
 * record and change only the displayed type name and the equality contract.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Requests;

[XmlType(AnonymousType = false, TypeName = "RemoveTransactionRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveTransactionRequestMessage : RequestMessage<ITransactionDefinition>, IRemoveTransactionRequestMessage
{
    /// <summary>
    /// Record equality compares this contract, so a base RequestMessage holding the same data never
    /// equals this message.
    /// </summary>
    protected override Type EqualityContract => typeof(RemoveTransactionRequestMessage);

    public RemoveTransactionRequestMessage(IMessage correlation, Guid actorId, ITransactionDefinition request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read first and handed to the base, along with the same element, so the base
    /// can read the remaining shared fields.
    /// </summary>
    internal RemoveTransactionRequestMessage(JsonElement json)
		: base(json.GetTransactionDefinition("request"), json)
	{
	}

	internal RemoveTransactionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetTransactionDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// The attribute and element writers are inherited from the base, so this method only supplies
    /// the outer element's name and namespace.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "RemoveTransactionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// A fixed kind string, serialized as "_t".
	/// </summary>
	[XmlElement(ElementName = "_t", IsNullable = false, DataType = "string")]
	[JsonPropertyName("_t")]
	public override string Type => "Actors/Devices/Requests/RemoveTransaction";

	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
			=> new RemoveTransactionNotificationMessage(this, response, targetActorId);

	/// <summary>
	/// With members written this gives "RemoveTransactionRequestMessage { ... }", with no members
	/// "RemoveTransactionRequestMessage { }".
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("RemoveTransactionRequestMessage");
		builder.Append(" { ");

		// A space is added before the closing brace only when PrintMembers reports that it wrote
		// something.
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}

		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// Checks reference identity first, then falls back to the base comparison.
	/// </summary>
	public bool Equals(RemoveTransactionRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Copy constructor, used when a with-expression clones the record.
	/// </summary>
	private RemoveTransactionRequestMessage(RemoveTransactionRequestMessage original) : base(original)
    {
    }
}
