/*
 * Defines the notification record that answers a remove-solar-panel request, and it adds no fields
 * of its own to NotificationMessage. Building it from a request and response, from JSON or from
 * XML all pass straight to the base, and its JSON output is the base output unchanged. Its XML
 * form wraps the base attributes and elements in a RemoveSolarPanelNotificationMessage element in
 * the urn:ieee:std:2030.5:ns namespace. RequestType carries the same route string as
 * RemoveSolarPanelRequestMessage.Type.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(TypeName = "RemoveSolarPanelNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveSolarPanelNotificationMessage : NotificationMessage
{
    public RemoveSolarPanelNotificationMessage(
        IRemoveSolarPanelRequestMessage request,
        IResponseMessage response,
        Guid targetActorId)
        : base(request, response, targetActorId)
    {}

    internal RemoveSolarPanelNotificationMessage(JsonElement json)
        : base(json)
    {}
        
    internal RemoveSolarPanelNotificationMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(
        xmlElement, defaultPrefix, nsmgr)
    {}
    
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveSolarPanelNotificationMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to come before child elements, so they are written right after the start
        // element opens and before WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
        
    /// <summary>
    /// The type of request to match up here.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Sites/Requests/RemoveSolarPanel";

    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder(nameof(RemoveSolarPanelNotificationMessage));
        stringBuilder.Append(" { ");
        // The space before the closing brace is added only when members were printed. The result
        // is RemoveSolarPanelNotificationMessage { ... }, or RemoveSolarPanelNotificationMessage {
        // } when nothing was printed.
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
}
