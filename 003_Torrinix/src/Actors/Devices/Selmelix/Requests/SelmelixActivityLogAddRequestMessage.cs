/*
 * Defines the request record for adding to the Selmelix activity log. It wraps an
 * ISelmelixActivityLogAddRequest in the GrainRequestMessage envelope along with a correlation
 * message, an actor id and an optional source. Both the JSON and XML constructors read the payload
 * from a child named "request" before the base reads the envelope fields. ToNotification turns a
 * handled request into the matching SelmelixActivityLogAddNotificationMessage. The JSON serializer
 * class below supplies extension-method readers that all end in the internal JSON constructor.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

[XmlType("SelmelixActivityLogAddRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixActivityLogAddRequestMessage : GrainRequestMessage<ISelmelixActivityLogAddRequest>, ISelmelixActivityLogAddRequestMessage, IEquatable<SelmelixActivityLogAddRequestMessage> {
    /// <summary>
    /// Pins record equality to this exact type rather than to the envelope base.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixActivityLogAddRequestMessage);

    /// <summary>
    /// Public constructor for new requests. The source defaults to null when it is not given.
    /// </summary>
    public SelmelixActivityLogAddRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId, ISelmelixActivityLogAddRequest request, Torrinix.Messaging.RequestSource? source = null)
        : base(correlation, actorId, request, source) { }

    /// <summary>
    /// The payload is parsed from the "request" property first, as a base-constructor argument. The
    /// same json is then passed on so the base can read the envelope fields.
    /// </summary>
    internal SelmelixActivityLogAddRequestMessage(JsonElement json)
        : base(json.GetSelmelixActivityLogAddRequest("request"), json) { }

    /// <summary>
    /// The payload reader gets an empty prefix for the "request" child, while the envelope fields
    /// are read with defaultPrefix.
    /// </summary>
    internal SelmelixActivityLogAddRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixActivityLogAddRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }


    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "SelmelixActivityLogAddRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, since XmlWriter cannot add attributes after
        // element content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Must stay identical to SelmelixActivityLogAddNotificationMessage.RequestType. The two
    /// literals are kept in step by hand.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd";

    /// <summary>
    /// Passes this as the request argument, which the notification constructor accepts because this
    /// record implements ISelmelixActivityLogAddRequestMessage.
    /// </summary>
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, Guid targetActorId)
        => new SelmelixActivityLogAddNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Prints the message as "SelmelixActivityLogAddRequestMessage { members }". A space is added
    /// before the brace only when PrintMembers wrote something.
    /// </summary>
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("SelmelixActivityLogAddRequestMessage");
        sb.Append(" { ");
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// The reference check returns true at once when an instance is compared with itself. Otherwise
    /// base.Equals decides.
    /// </summary>
    public bool Equals(SelmelixActivityLogAddRequestMessage? other) => (object)this == other || base.Equals(other);
    /// <summary>
    /// Used by with-expressions to copy the record. All state lives in the base.
    /// </summary>
    private SelmelixActivityLogAddRequestMessage(SelmelixActivityLogAddRequestMessage original) : base(original) { }
}

/// <summary>
/// JSON readers for SelmelixActivityLogAddRequestMessage; all of them go through the internal JSON
/// constructor.
/// </summary>
public static class SelmelixActivityLogAddRequestMessageJsonSerializer {

    /// <summary>
    /// The single-element reader that every other method in this class passes along as a method
    /// group.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage GetSelmelixActivityLogAddRequestMessage(this JsonElement element) => new SelmelixActivityLogAddRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage GetSelmelixActivityLogAddRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixActivityLogAddRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage? TryGetSelmelixActivityLogAddRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixActivityLogAddRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequestMessage> GetSelmelixActivityLogAddRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixActivityLogAddRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequestMessage> GetSelmelixActivityLogAddRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixActivityLogAddRequestMessage);

    /// <summary>
    /// Nullable list variant. Handling of a missing property is up to TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequestMessage>? TryGetSelmelixActivityLogAddRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixActivityLogAddRequestMessage);

}
