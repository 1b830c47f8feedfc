/*
 * Carries the outcome of an add-home request back to an actor as a notification, with no fields of
 * its own. Every member defers to NotificationMessage; this type only fixes its own type identity,
 * the XML element name and namespace, and the request-type tag. An instance is built either from a
 * request, its response and a target actor id, or rebuilt from JSON or XML by the companion
 * serializer classes.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Text.Json;

/// <summary>
/// Notification message containing the result of an AddHomeRequestMessage.
/// </summary>
[XmlType("AddHomeNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed partial record AddHomeNotificationMessage : NotificationMessage, IEquatable<AddHomeNotificationMessage>
{
	/// <summary>
	/// Tying the contract to this exact type keeps record equality from matching another
	/// NotificationMessage subtype that has the same base values.
	/// </summary>
	protected override Type EqualityContract => typeof(AddHomeNotificationMessage);

    /// <summary>
    /// Creates a notification indicating the outcome of an AddHomeRequestMessage.
    /// </summary>
    /// <param name="request">The original AddHomeRequestMessage</param>
    /// <param name="response">The response message indicating success or failure</param>
    /// <param name="targetActorId">Usually the original requester</param>
    public AddHomeNotificationMessage(IAddHomeRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request, response, targetActorId)
	{
	}

    /// <summary>
    /// Used by the companion JSON reader; the base constructor does all the parsing.
    /// </summary>
    internal AddHomeNotificationMessage(JsonElement json)
	    : base(json)
    { }

    internal AddHomeNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
	    => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
		// Attributes are written before child elements because an XmlWriter accepts attributes
		// only while the start tag is still open.
		await writer.WriteStartElementAsync(null, "AddHomeNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// A fixed tag, written as _rt in both JSON and XML, that names the request this notification
	/// answers.
	/// </summary>
	[XmlElement("_rt")]
	[JsonPropertyName("_rt")]
	public override string? RequestType => "Actors/Sites/Requests/AddHome";

	public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddHomeNotificationMessage");
        builder.Append(" { ");
        // With members printed the result reads like "AddHomeNotificationMessage { A = 1 }"; with
        // none it is "AddHomeNotificationMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
	    }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Equals compares nothing beyond the base, so hashing through the base keeps equal records
    /// hashing alike.
    /// </summary>
    public override int GetHashCode()
        => base.GetHashCode();

    public bool Equals(AddHomeNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}
