using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Represents an update device configuration request notification message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateDeviceConfigurationNotificationMessage")]
public sealed record UpdateDeviceConfigurationNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Gets the message type that is serialized to the request type property (<c>_rt</c>).
    /// </summary>
    /// <returns>The message type that is serialized to the request type property (<c>_rt</c>).</returns>
    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Actors/CSIP/Requests/UpdateDeviceConfiguration";

    /// <summary>
    /// Initializes a new instance of the UpdateDeviceConfigurationNotificationMessage class.
    /// </summary>
    /// <param name="request">The request message for which the notification is being created.</param>
    /// <param name="response">The response message containing the result of the operation.</param>
    /// <param name="targetActorId">The unique identifier of the target actor that will receive the notification.</param>
    public UpdateDeviceConfigurationNotificationMessage(IUpdateDeviceConfigurationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Only the JSON serializer extensions in this assembly build instances this way; every field
    /// is read by the base class.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal UpdateDeviceConfigurationNotificationMessage(in JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Only the XML serializer extensions build instances this way; the prefix and namespace
    /// manager are passed to the base, which reads every field.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal UpdateDeviceConfigurationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Serializes this instance to JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public override void ToJson (Utf8JsonWriter writer)
    {
        // This type adds no fields, so the base writer produces the whole JSON body.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes this instance to XML.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public override async ValueTask ToXmlAsync (XmlWriter writer)
    {
        // A null prefix lets the writer choose the prefix for the 2030.5 namespace; the element
        // name matches the XmlType attribute on the record.
        await writer.WriteStartElementAsync(prefix: null, "UpdateDeviceConfigurationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes have to be written before any child element, because an XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlAttributesAsync (writer).ConfigureAwait(false);
        await WriteXmlElementsAsync (writer).ConfigureAwait(false);

        // Closes the element opened above, so every start is matched by exactly one end.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Converts the current object to a string.
    /// </summary>
    /// <remarks>
    /// This function does not account (for example) for properties of derived types.
    /// </remarks>
    public override string ToString()
    {
        // Builds output in the same form as the compiler's record ToString, e.g.
        // "UpdateDeviceConfigurationNotificationMessage { A = 1 }".
        var builder = new StringBuilder();
        builder.Append("UpdateDeviceConfigurationNotificationMessage");
        builder.Append(" { ");
        // The space before the closing brace is added only when members were printed, so an empty
        // member list gives "Name { }".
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
        // This type adds no fields, so hashing stays consistent with the base equality.
        return base.GetHashCode();
    }

    /// <summary>
    /// Determines whether this instance is equal to the supplied parameter.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>
    ///   <c>true</c> if this instance is equal to the supplied parameter otherwise <c>false</c>.
    /// </returns>
    public bool Equals(UpdateDeviceConfigurationNotificationMessage other)
    {
        // The reference check returns early for the same instance; any other case goes to the base
        // comparison.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
