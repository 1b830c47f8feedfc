/*
 * A sealed record for a request message that cleans grain resources. It carries only what its
 * GrainRequestMessage base holds: each constructor and ToJson pass straight to the base. The
 * record itself adds a fixed type discriminator, its own XML element name and namespace, and a
 * factory for the matching notification.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

[XmlType (TypeName = "CleanGrainResourcesRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record CleanGrainResourcesRequestMessage
    : GrainRequestMessage, ICleanGrainResourcesRequestMessage
{
    /// <summary>
    /// Record equality checks this contract, so an instance never equals a base-typed message that
    /// has the same fields.
    /// </summary>
    protected sealed override Type EqualityContract => typeof (CleanGrainResourcesRequestMessage);

    public CleanGrainResourcesRequestMessage (IMessage correlation, Guid actorId,
        RequestSource? source = default)
    : base (correlation, actorId, source)
    {
    }

    internal CleanGrainResourcesRequestMessage (JsonElement json) : base (json)
    {
    }

    internal CleanGrainResourcesRequestMessage (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base (xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson (Utf8JsonWriter writer)
    {
        base.ToJson (writer);
    }

    public override async ValueTask ToXmlAsync (XmlWriter writer)
    {
        await writer.WriteStartElementAsync (prefix: null, "CleanGrainResourcesRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        // Attributes must follow the start element before any child elements, because an XmlWriter
        // cannot add attributes once element content has begun.
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    [JsonPropertyName ("_t")]
    [XmlElement ("_t")]
    public override string Type => "Actors/Requests/CleanGrainResources";

    /// <summary>
    /// Packs this request, the response and the target actor id into the notification type that
    /// belongs to this request.
    /// </summary>
    protected internal override NotificationMessage ToNotification (IResponseMessage response, Guid targetActorId)
    {
        return new CleanGrainResourcesNotificationMessage (this, response, targetActorId);
    }
}
