/*
 * Defines the notification record for an activity-log add request. Beyond NotificationMessage, it
 * adds only its own XML element name, its request-type string and the record plumbing. It is built
 * from a request, a response and a target actor id, or read back from JSON or XML by the base
 * constructors. Writing, equality, hashing and printing all defer to the base.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

[XmlType("SelmelixActivityLogAddNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixActivityLogAddNotificationMessage : NotificationMessage, IEquatable<SelmelixActivityLogAddNotificationMessage> {
    /// <summary>
    /// Record equality compares EqualityContract, so pinning it to this type keeps an instance from
    /// equaling another record type that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixActivityLogAddNotificationMessage);

    public SelmelixActivityLogAddNotificationMessage(ISelmelixActivityLogAddRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    internal SelmelixActivityLogAddNotificationMessage(JsonElement json) : base(json) { }

    internal SelmelixActivityLogAddNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }


    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "SelmelixActivityLogAddNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because XmlWriter rejects attributes once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// The request type must equal the Type of SelmelixActivityLogAddRequestMessage so a
    /// notification can be matched to its request kind.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd";

    /// <summary>
    /// Builds the output around PrintMembers. If it appends "X = 1", the result is
    /// "SelmelixActivityLogAddNotificationMessage { X = 1 }"; if it appends nothing, the result is
    /// "SelmelixActivityLogAddNotificationMessage { }".
    /// </summary>
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("SelmelixActivityLogAddNotificationMessage");
        sb.Append(" { ");
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(SelmelixActivityLogAddNotificationMessage? other) => (object)this == other || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions. It copies only through the base, since this
    /// record declares no state of its own.
    /// </summary>
    private SelmelixActivityLogAddNotificationMessage(SelmelixActivityLogAddNotificationMessage original) : base(original) { }
}
