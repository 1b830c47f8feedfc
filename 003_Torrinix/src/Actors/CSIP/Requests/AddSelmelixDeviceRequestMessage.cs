using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Represents an add selmelix device request message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixDeviceRequestMessage")]
public sealed record AddSelmelixDeviceRequestMessage : RequestMessage<IAddSelmelixDeviceRequest>, IAddSelmelixDeviceRequestMessage
{
    /// <summary>
    /// Gets the type of the request message.
    /// </summary>
    /// <value>
    /// The type of the request message.
    /// </value>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type
    {
        get
        {
            // This string is the message's type discriminator in JSON ("_t") and in XML, so
            // changing it changes how stored and sent messages are matched.
            return "Actors/CSIP/Requests/AddSelmelixDevice";
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The correlation.</param>
    /// <param name="actorId">The actor identifier.</param>
    /// <param name="request">The request.</param>
    /// <param name="source">The source.</param>
    public AddSelmelixDeviceRequestMessage(IMessage correlation, Guid actorId, IAddSelmelixDeviceRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read from the "request" property before the base reads the shared message
    /// fields from the same element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal AddSelmelixDeviceRequestMessage(in JsonElement json) : base(request: json.GetAddSelmelixDeviceRequest(propertyName: "request"), json)
    {
    }

    /// <summary>
    /// The payload is read with an empty prefix, not the caller's prefix; only the namespace
    /// manager is passed through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal AddSelmelixDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(request: xmlElement.GetAddSelmelixDeviceRequestFromElement(propertyName: "request", defaultPrefix: "", nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Serializes this instance to JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public override void ToJson (Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes this instance to XML.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public override async ValueTask ToXmlAsync (XmlWriter writer)
    {
        // The element name matches the XmlType attribute, so the output can be read back through
        // the same type.
        await writer.WriteStartElementAsync(prefix: null, "AddSelmelixDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before child elements, since an XmlWriter cannot add them
        // once content has started.
        await WriteXmlAttributesAsync (writer).ConfigureAwait(false);
        await WriteXmlElementsAsync (writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a notification message for a given response.
    /// </summary>
    /// <param name="response">The previously generated response message to the current request message.</param>
    /// <param name="targetActorId">The GUID of the target actor.</param>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Each request type builds its own notification type, so AddSelmelix requests produce
        // AddSelmelixDeviceNotificationMessage.
        return new AddSelmelixDeviceNotificationMessage(this, response, targetActorId);
    }

    /// <summary>
    /// Converts the current object to a string.
    /// </summary>
    /// <remarks>
    /// This function does not account (for example) for properties of derived types.
    /// </remarks>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddSelmelixDeviceRequestMessage");
        builder.Append(" { ");
        // A separating space is added only when members were written, giving
        // "AddSelmelixDeviceRequestMessage { }" when there are none.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Prints the members.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns>
    ///   <c>true</c> if this instance print members; otherwise, <c>false</c>.
    /// </returns>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Gets the hash code.
    /// </summary>
    /// <returns>
    /// A hash code for the current object.
    /// </returns>
    public override int GetHashCode()
    {
        // No fields are added here, so the base hash agrees with the base equality used below.
        return base.GetHashCode();
    }

    /// <summary>
    /// Determines whether this instance is equal to the supplied parameter.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>
    ///   <c>true</c> if this instance is equal to the supplied parameter otherwise <c>false</c>.
    /// </returns>
    public bool Equals(AddSelmelixDeviceRequestMessage other)
    {
        // The same instance returns true at once; any other comparison goes to the base.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
