/*
 * A sealed record for a notification tied to an add-solar-panel request and its response,
 * addressed to a target actor id, which can be built from JSON or XML and written back to both.
 * Construction, JSON output, member printing, hashing and equality all defer to
 * NotificationMessage. The type adds only its own XML element name and namespace, the fixed
 * RequestType string, and the record plumbing that keeps copies and comparisons tied to this
 * concrete type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using Torrinix.Messaging;
using System.Xml.Serialization;
using Torrinix.Graph;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Handle Notifications for commands on <see cref="AddSolarPanelRequestMessage" />
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns",  TypeName = "AddSolarPanelNotificationMessage")]
public sealed record AddSolarPanelNotificationMessage : NotificationMessage, IEquatable<AddSolarPanelNotificationMessage>
{
    /// <summary>
    /// Record equality compares this contract, so a base-typed instance with the same values does
    /// not equal this type.
    /// </summary>
    protected override Type EqualityContract => typeof(AddSolarPanelNotificationMessage);

    public AddSolarPanelNotificationMessage(IAddSolarPanelRequestMessage request, 
        IResponseMessage response, 
        Guid targetActorId) : base(request, response, targetActorId)
    {

    }

    internal AddSolarPanelNotificationMessage(JsonElement json) : base(json) { }

    internal AddSolarPanelNotificationMessage(XmlElement xmlElement, 
        string defaultPrefix, 
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }


    public override void ToJson(Utf8JsonWriter writer)
    {

        base.ToJson(writer);
        
    }


    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {

        // Attributes must be written right after the start element and before any child elements,
        // or XmlWriter rejects them. That is why this order is kept.
        await writer.WriteStartElementAsync(null, "AddSolarPanelNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await (WriteXmlElementsAsync(writer)).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    [JsonPropertyName("_rt")]
    [XmlElement(ElementName = "_rt")]
    public override string RequestType => "Actors/Sites/Requests/AddSolarPanel";


    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("AddSolarPanelNotificationMessage");
        builder.Append(" { ");
        // The space goes in only when members were printed, for example
        // "AddSolarPanelNotificationMessage { X = 1 }", and otherwise the result is
        // "AddSolarPanelNotificationMessage { }".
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


    public bool Equals(AddSolarPanelNotificationMessage? other)
    {
        // The reference check covers the same instance, and every other case, null included, goes
        // to the base comparison.
        return ((object?)this == other || (base.Equals(other)));
    }


    /// <summary>
    /// The copy constructor is what a with-expression uses to clone this record.
    /// </summary>
    private AddSolarPanelNotificationMessage(AddSolarPanelNotificationMessage original) : base(original)
    {
    }
}
