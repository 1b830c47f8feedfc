/*
 * Wraps a reassign request in a message addressed to an actor, which can be written to and rebuilt
 * from JSON and XML and turned into a notification once a response exists. The public constructor
 * builds it from a correlating message, a target actor id, the request and an optional source. The
 * internal constructors first parse the "request" member with the request's own serializer, then
 * hand the remaining payload to the base. JSON writing is left entirely to the base, while XML
 * wraps the base attribute and element writers in this type's own start and end tags.
 */
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System;

namespace Torrinix.Actors.Companies.Support.Requests;


/// <summary>
/// This request message sends an IReassignSupportCompanyToSelmelixRequest to an actor. Its XML name
/// and namespace must match what ToXmlAsync writes.
/// </summary>
[XmlType("ReassignSupportCompanyToSelmelixRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ReassignSupportCompanyToSelmelixRequestMessage : RequestMessage<IReassignSupportCompanyToSelmelixRequest>, IReassignSupportCompanyToSelmelixRequestMessage
{
    /// <summary>
    /// Constant type tag, serialized under the "_t" key in both JSON and XML.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix";
    /// <summary>
    /// Fixing the contract to this exact type stops record equality from matching a different
    /// message type that holds equal fields.
    /// </summary>
    protected override Type EqualityContract => typeof(ReassignSupportCompanyToSelmelixRequestMessage);

    public ReassignSupportCompanyToSelmelixRequestMessage(IMessage correlation, Guid actorId, IReassignSupportCompanyToSelmelixRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {
    }

    internal ReassignSupportCompanyToSelmelixRequestMessage(JsonElement json) : base(ReassignSupportCompanyToSelmelixRequestJsonSerializer.GetReassignSupportCompanyToSelmelixRequest(json, "request"), json)
    {
    }

    internal ReassignSupportCompanyToSelmelixRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(ReassignSupportCompanyToSelmelixRequestXmlSerializer.GetReassignSupportCompanyToSelmelixRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }


    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// XmlWriter only accepts attributes right after a start tag and before any child content, so
    /// the attribute writer must run before the element writer.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ReassignSupportCompanyToSelmelixRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Pairs this request with its response and the actor that should receive the resulting
    /// notification.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new ReassignSupportCompanyToSelmelixNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ReassignSupportCompanyToSelmelixRequestMessage");
        builder.Append(" { ");

        // A true result means members were written, so a separating space is added, producing
        // "ReassignSupportCompanyToSelmelixRequestMessage { ... }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode() =>
        base.GetHashCode();

    public bool Equals(ReassignSupportCompanyToSelmelixRequestMessage? other)
    {
        // Identical references return true at once; otherwise the base comparison decides, since
        // this type adds no fields of its own.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used when the record is cloned, as in a with-expression.
    /// </summary>
    private ReassignSupportCompanyToSelmelixRequestMessage(ReassignSupportCompanyToSelmelixRequestMessage original) : base(original)
    {
    }
}
