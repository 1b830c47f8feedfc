/*
 * Carries a request to add a home energy monitor definition for an actor, as a record that can be
 * built from code, from a JSON element or from an XML element. The JSON and XML constructors first
 * read the nested "request" definition, then hand the whole element to the base RequestMessage as
 * well. Output goes through the base: JSON entirely, and XML through the base attribute and
 * element writers inside this type's own wrapper element. ToNotification combines the request, a
 * response and a target actor id into an AddHomeEnergyMonitorNotificationMessage.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(TypeName = "AddHomeEnergyMonitorRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHomeEnergyMonitorRequestMessage : RequestMessage<IHomeEnergyMonitorDefinition>,
                                                          IAddHomeEnergyMonitorRequestMessage
{
    /// <summary>
    /// Returning this exact type makes the base record equality treat an instance of any other
    /// message type as unequal, even when the shared members match.
    /// </summary>
    protected override Type EqualityContract => typeof(AddHomeEnergyMonitorRequestMessage);

    public AddHomeEnergyMonitorRequestMessage(IMessage                  correlation,
                                              Guid                      actorId,
                                              IHomeEnergyMonitorDefinition request,
                                              RequestSource?            source = null) 
                 : base(correlation, actorId, request, source) 
    {}
    internal AddHomeEnergyMonitorRequestMessage(JsonElement json) 
                 : base(HomeEnergyMonitorDefinitionJsonSerializer.GetHomeEnergyMonitorDefinition(json, "request"), json) 
    {}

    /// <summary>
    /// The request child is looked up with an empty prefix, while defaultPrefix and nsmgr are
    /// passed only to the base constructor.
    /// </summary>
    internal AddHomeEnergyMonitorRequestMessage(XmlElement xmlElement, string defaultPrefix, 
                                                XmlNamespaceManager nsmgr) 
                                                : base(xmlElement.GetHomeEnergyMonitorDefinitionFromElement("request", "", nsmgr),
                                                       xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddHomeEnergyMonitorRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before child elements, because an XmlWriter cannot add
        // attributes to an element once content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Sites/Requests/AddHomeEnergyMonitor";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response,
                                                                    Guid             targetActorId)
    {
        return new AddHomeEnergyMonitorNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddHomeEnergyMonitorRequestMessage");
        builder.Append(" { ");
        // A space is added only when PrintMembers reports that it wrote something, so an empty
        // result prints as AddHomeEnergyMonitorRequestMessage { }.
        if(PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals(AddHomeEnergyMonitorRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    private AddHomeEnergyMonitorRequestMessage(AddHomeEnergyMonitorRequestMessage original) : base(original) { }
}
