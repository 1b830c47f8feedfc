/*
 * Notification record for an add-device request, carrying the request, its response and the target
 * actor, all kept by the NotificationMessage base. It can be built from an
 * IAddDeviceRequestMessage and a response, or rebuilt from JSON or XML. When rebuilding, the whole
 * element goes to the base and nothing is read here.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceNotificationMessage")]
public sealed record AddDeviceNotificationMessage : Torrinix.Messaging.NotificationMessage, System.IEquatable<AddDeviceNotificationMessage>
{
    /// <summary>
    /// Constant request-type tag, written as "_rt" in JSON and XML for every instance.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice";

    protected override System.Type EqualityContract => typeof(AddDeviceNotificationMessage);

    public AddDeviceNotificationMessage(IAddDeviceRequestMessage request, Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId) : base(request, response, targetActorId)
    {
        
    }

    internal AddDeviceNotificationMessage(System.Text.Json.JsonElement json) : base(json)
    {
    }
    
    internal AddDeviceNotificationMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Wraps the base attributes and elements in an AddDeviceNotificationMessage element of the
        // urn:ieee:std:2030.5:ns namespace. Attributes must be written while the start tag is
        // still open, so they come before the elements.
        await writer.WriteStartElementAsync(prefix: null, localName: "AddDeviceNotificationMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append("AddDeviceNotificationMessage");
        builder.Append(" { ");
        // With no members printed, the text is "AddDeviceNotificationMessage { }"; otherwise a
        // space is added before the closing brace.
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
         return base.PrintMembers(builder);
    }
    
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(AddDeviceNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Used when the record is cloned, for example by a with-expression.
    /// </summary>
    private AddDeviceNotificationMessage(AddDeviceNotificationMessage original) : base(original)
    {
    }
}
