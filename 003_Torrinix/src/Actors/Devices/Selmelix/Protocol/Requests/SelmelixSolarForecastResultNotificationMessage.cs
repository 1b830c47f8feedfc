/*
 * Wraps a solar-forecast-result request, its response and the id of the actor to notify as one
 * notification that can be written to and read from JSON and XML. Each constructor forwards to the
 * matching NotificationMessage constructor, and the serialization, printing and equality members
 * defer to the base. This record adds only its XML element name, the 2030.5 namespace and the
 * request-type string.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixSolarForecastResultNotificationMessage")]
public sealed record SelmelixSolarForecastResultNotificationMessage : Torrinix.Messaging.NotificationMessage, System.IEquatable<SelmelixSolarForecastResultNotificationMessage>
{
    /// <summary>
    /// EqualityContract is this exact type, so base record equality treats another notification
    /// type with equal base fields as unequal.
    /// </summary>
    protected override System.Type EqualityContract      => typeof(SelmelixSolarForecastResultNotificationMessage);

    public SelmelixSolarForecastResultNotificationMessage(ISelmelixSolarForecastResultRequestMessage request, Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    : base(request, response, targetActorId)
    { }
    
    internal SelmelixSolarForecastResultNotificationMessage(System.Text.Json.JsonElement json)
    : base(json)
    { }
    
    internal SelmelixSolarForecastResultNotificationMessage(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    { }


    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // A null prefix lets the writer choose how to bind the 2030.5 namespace. Attributes go out
        // before child elements because an XmlWriter accepts attributes only before content.
        await writer.WriteStartElementAsync(null, "SelmelixSolarForecastResultNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized under "_rt" in both JSON and XML.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyNameAttribute("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SelmelixSolarForecastResultNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true only if it appended something, so the trailing space appears
        // only then: "Name { a = 1 }" versus "Name { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    public bool Equals(SelmelixSolarForecastResultNotificationMessage other)
        => ReferenceEquals(this, other) || base.Equals(other);
    
    /// <summary>
    /// This is the copy constructor that with-expressions use. It adds nothing to the base copy.
    /// </summary>
    private SelmelixSolarForecastResultNotificationMessage(SelmelixSolarForecastResultNotificationMessage original)
    : base(original)
    { }
}
