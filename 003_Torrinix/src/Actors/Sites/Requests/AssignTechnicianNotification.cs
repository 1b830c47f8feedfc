/*
 * Defines the notification record produced when an assign-technician request is answered. It
 * passes the original request, its response and the target actor id to the NotificationMessage
 * base, and adds only its own XML element name, request-type tag and record plumbing. JSON and
 * member printing defer entirely to the base, so this type changes how the message is labelled,
 * not what it carries.
 */
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AssignTechnicianNotificationMessage")]
public sealed record
    AssignTechnicianNotificationMessage
    :
        NotificationMessage
{
    public AssignTechnicianNotificationMessage
    (
        IAssignTechnicianRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    )
    : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// The JSON and XML reading constructors hand the parsed element straight to the base, since
    /// this type has no fields of its own to read.
    /// </summary>
    internal AssignTechnicianNotificationMessage(JsonElement json)
    : base(json)
    {
    }

    internal AssignTechnicianNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before child elements, because XmlWriter rejects attributes
        // once element content has started.
        await writer.WriteStartElementAsync(null, "AssignTechnicianNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// RequestType repeats the request message's _t path, which ties this notification to the kind
    /// of request it answers.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType
    =>  $"Actors/Sites/Requests/AssignTechnician";

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AssignTechnicianNotificationMessage");
        builder.Append(" { ");
        // The separating space is added only when PrintMembers reports it wrote something; when it
        // returns false the output is "AssignTechnicianNotificationMessage { }".
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(AssignTechnicianNotificationMessage? other) => (object)this == other || base.Equals(other);
    private
    AssignTechnicianNotificationMessage(AssignTechnicianNotificationMessage original) : base(original)
    {
    }
    /// <summary>
    /// Naming this exact type lets record equality tell it apart from other NotificationMessage
    /// types that hold the same base state.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AssignTechnicianNotificationMessage);
}
