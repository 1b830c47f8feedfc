/*
 * A sealed record request that carries an uninterruptible power supply definition for an actor,
 * and that can be read from JSON or XML and written to both. Each deserializing constructor first
 * reads the definition from the child named "request", then passes the whole element to
 * RequestMessage for the shared fields. Serialization, printing, hashing and equality likewise
 * defer to the base. The type supplies its XML element name, the fixed Type string, and
 * ToNotification, which pairs this request with a response in the matching notification message.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;
using System.Xml.Serialization;
using Torrinix.Graph;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUninterruptiblePowerSupplyRequestMessage")]
public sealed record AddUninterruptiblePowerSupplyRequestMessage : RequestMessage<IUninterruptiblePowerSupplyDefinition>, IAddUninterruptiblePowerSupplyRequestMessage
{
    protected override Type EqualityContract => typeof(AddUninterruptiblePowerSupplyRequestMessage);

    public AddUninterruptiblePowerSupplyRequestMessage(IMessage correlation, 
        Guid actorId, 
        IUninterruptiblePowerSupplyDefinition request, 
        RequestSource? source = null) : base(correlation, actorId, request, source)
    {

    }

    /// <summary>
    /// The definition argument is evaluated before the base constructor runs, so a missing or
    /// malformed "request" property fails here, before any shared field is read.
    /// </summary>
    internal AddUninterruptiblePowerSupplyRequestMessage(JsonElement json) : base(UninterruptiblePowerSupplyDefinitionJsonSerializer.GetUninterruptiblePowerSupplyDefinition(json, "request"), json) { }

    /// <summary>
    /// The definition is read with defaultPrefix, so the child
    /// "request" lookup uses the caller's prefix.
    /// </summary>
    internal AddUninterruptiblePowerSupplyRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetUninterruptiblePowerSupplyDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {

        base.ToJson(writer);
        
    }


    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {

        // The namespace is given directly and the prefix is null, so the writer picks the prefix.
        // Attributes have to come before the child elements.
        await writer.WriteStartElementAsync(null, "AddUninterruptiblePowerSupplyRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await (WriteXmlElementsAsync(writer)).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    [JsonPropertyName("_t")]
    [XmlElement(ElementName = "_t")]
    public override string Type => """Actors/Sites/Requests/AddUninterruptiblePowerSupply"""; 

    /// <summary>
    /// The notification keeps a reference to this request together with the response, so the
    /// receiver at targetActorId can see both.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new AddUninterruptiblePowerSupplyNotificationMessage(this, response, targetActorId); 
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("AddUninterruptiblePowerSupplyRequestMessage");
        builder.Append(" { ");
        // An empty member list gives "AddUninterruptiblePowerSupplyRequestMessage { }", with no
        // extra space.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(AddUninterruptiblePowerSupplyRequestMessage? other)
    {
        // A null or differently typed argument reaches the base comparison, which decides the
        // result.
        return ((object?)this == other || (base.Equals(other)));
    }

    /// <summary>
    /// Used by with-expressions. The new copy starts from the original's base state.
    /// </summary>
    private AddUninterruptiblePowerSupplyRequestMessage(AddUninterruptiblePowerSupplyRequestMessage original) : base(original)
    {
    }
}
