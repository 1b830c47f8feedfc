/*
 * Carries a CSIP aggregator definition as the payload of a request to an actor, and converts
 * itself to and from JSON and XML. The readers pull the definition from a "request" property or
 * child element and hand the rest of the element to the base. XML output wraps the base attributes
 * and elements in an element named after this type. ToNotification pairs the request with a
 * response for a target actor.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.CSIP;
using Torrinix.Messaging;

namespace Torrinix.Actors.Utilities.Requests;

[XmlType(TypeName = "AddCSIPAggregatorRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddCSIPAggregatorRequestMessage : RequestMessage<ICSIPAggregatorDefinition>,
    IAddCSIPAggregatorRequestMessage
{
    /// <summary>
    /// Returning this exact type makes record equality treat messages of other types as unequal,
    /// even when their base fields match.
    /// </summary>
    protected override Type EqualityContract => typeof(AddCSIPAggregatorRequestMessage);

    public AddCSIPAggregatorRequestMessage(IMessage correlation,
        Guid actorId,
        ICSIPAggregatorDefinition request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source) { }

    internal AddCSIPAggregatorRequestMessage(JsonElement json)
        : base(json.GetCSIPAggregatorDefinition("request"), json) { }

    internal AddCSIPAggregatorRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetCSIPAggregatorDefinitionFromElement("request", "", nsmgr), xmlElement,
            defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) { base.ToJson(writer); }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddCSIPAggregatorRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes go first because an XmlWriter cannot add attributes to an element once child
        // content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Utilities/Requests/AddCSIPAggregator";

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new AddCSIPAggregatorNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(AddCSIPAggregatorRequestMessage));
        builder.Append(" { ");
        // PrintMembers returns false when it wrote nothing, so an empty message prints
        // "AddCSIPAggregatorRequestMessage { }", and one with members gets a space before the
        // closing brace.
        if (PrintMembers(builder)) { builder.Append(' '); }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) { return base.PrintMembers(builder); }

    public override int GetHashCode() { return base.GetHashCode(); }

    public bool Equals(AddCSIPAggregatorRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
