/*
 * Wraps a reassign-support-company-to-Selmelix request, together with its response and a target
 * actor id, as a notification message. The message can be built from live request and response
 * objects, or parsed back from JSON or XML. Parsing reads the nested request first and hands the
 * rest of the element to the base class. Equality, hashing and printing all defer to the base
 * record.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

#pragma warning disable

namespace Torrinix.Actors.Companies.Support.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ReassignSupportCompanyToSelmelixNotificationMessage")]
public sealed record ReassignSupportCompanyToSelmelixNotificationMessage : NotificationMessage<IReassignSupportCompanyToSelmelixRequest>, IEquatable<ReassignSupportCompanyToSelmelixNotificationMessage>
{
    protected override Type EqualityContract => typeof(ReassignSupportCompanyToSelmelixNotificationMessage);

    /// <summary>
    /// Dereferencing request to get its Request throws when request is null, because the ! only
    /// silences the compiler.
    /// </summary>
    public ReassignSupportCompanyToSelmelixNotificationMessage(IReassignSupportCompanyToSelmelixRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, request!.Request, response, targetActorId)
    {
    }

    internal ReassignSupportCompanyToSelmelixNotificationMessage(JsonElement json) : base(json.GetReassignSupportCompanyToSelmelixRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested request is looked up as the child "request" with an empty prefix, using the
    /// caller's nsmgr.
    /// </summary>
    internal ReassignSupportCompanyToSelmelixNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetReassignSupportCompanyToSelmelixRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer!.WriteStartElementAsync(null, "ReassignSupportCompanyToSelmelixNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must follow the start element and come before any child element, or XmlWriter
        // rejects them.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer!.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix";

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("ReassignSupportCompanyToSelmelixNotificationMessage");
        stringBuilder.Append(" { ");
        // PrintMembers returns true only when it wrote members, so the padding space gives "Name {
        // a = 1 }" but "Name { }".
        if (this.PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(ReassignSupportCompanyToSelmelixNotificationMessage? other)
    {
        // The reference check short-circuits the same instance. Otherwise the base compares
        // EqualityContract and the inherited members.
        return (object)this == other || base.Equals((NotificationMessage<IReassignSupportCompanyToSelmelixRequest>)(object)other);
    }

    /// <summary>
    /// Used by with-expressions to copy every inherited member.
    /// </summary>
    private ReassignSupportCompanyToSelmelixNotificationMessage(ReassignSupportCompanyToSelmelixNotificationMessage original) : base((NotificationMessage<IReassignSupportCompanyToSelmelixRequest>)(object)original)
    {
    }
}
