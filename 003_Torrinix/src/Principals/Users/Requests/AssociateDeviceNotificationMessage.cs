/*
 * Carries the notification produced for an associate-device request. It pairs the
 * IAssociateDeviceRequestMessage with its IResponseMessage and a target actor id, all of which go
 * to the NotificationMessage base. The JSON and XML constructors and ToJson defer entirely to that
 * base. The type itself adds only its own XML wrapper element, a fixed RequestType tag, and record
 * plumbing for printing, equality and copying.
 */
namespace Torrinix.Principals.Users.Requests;


/// <summary>
/// Represents the response to a AssociateDeviceRequestMessage
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AssociateDeviceNotificationMessage")]
public sealed record class AssociateDeviceNotificationMessage :
    Torrinix.Messaging.NotificationMessage
{
    /// <inheritdoc />
    protected override Type? EqualityContract => typeof(Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage);

    /// <inheritdoc />
    public AssociateDeviceNotificationMessage(Torrinix.Principals.Users.Requests.IAssociateDeviceRequestMessage request, Torrinix.Messaging.IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Json constructor
    /// </summary>
    /// <param name="json">The json data</param>
    internal AssociateDeviceNotificationMessage(System.Text.Json.JsonElement json) : base(json) { }

    /// <summary>
    /// XML constructor
    /// </summary>
    /// <param name="xmlElement">The xml data</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one</param>
    internal AssociateDeviceNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // No fields are declared here, so the JSON output is exactly what the base writes.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The wrapper element is named after this type in the 2030.5 namespace, so XML readers can
        // tell it apart from other notifications.
        await writer.WriteStartElementAsync(null, "AssociateDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because an XmlWriter accepts attributes
        // only ahead of an element's content.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <inheritdoc />
    [System.Xml.Serialization.XmlElement("_rt")]
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    public override string RequestType => "Principals/Users/Requests/AssociateDevice";

    /// <inheritdoc/>
    public override string ToString()
    {

        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append("AssociateDeviceNotificationMessage");
        builder.Append(" { ");
        // PrintMembers reports whether it wrote anything. If it did, the space pads the closing
        // brace, giving AssociateDeviceNotificationMessage { ... }. If it wrote nothing, the
        // result is AssociateDeviceNotificationMessage { }.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions on this sealed record; it hands the original to
    /// the base so the inherited state is copied there.
    /// </summary>
    private AssociateDeviceNotificationMessage(Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage original) : base(original) { }
}
