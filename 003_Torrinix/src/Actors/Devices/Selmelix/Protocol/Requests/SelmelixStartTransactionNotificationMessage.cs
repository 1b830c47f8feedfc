/*
 * Defines the notification record sent to an actor once a Selmelix start-transaction request has
 * run, plus JSON extension methods that rebuild it. The public constructor takes the request, its
 * response and the target actor. The two internal constructors rebuild an instance from JSON or
 * XML by passing everything to NotificationMessage. JSON and XML output, hashing and printing all
 * rest on the base record. This type adds only its XML element name, a request-type tag that
 * repeats the request record's Type string, and an equality contract of its own.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a Selmelix start transaction op notification message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixStartTransactionNotificationMessage))]
public sealed record SelmelixStartTransactionNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="request">The request message.</param>
    /// <param name="response">The response message.</param>
    /// <param name="targetActorId">The ID of the actor this message should be sent to.</param>
    public SelmelixStartTransactionNotificationMessage(ISelmelixStartTransactionRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
        { }

    /// <summary>
    /// Called by GetSelmelixStartTransactionNotificationMessage below; the base constructor reads
    /// every field, since this record declares none of its own.
    /// </summary>
    internal SelmelixStartTransactionNotificationMessage(JsonElement json) : base(json)
        { }

    internal SelmelixStartTransactionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
        { }

    /// <summary>
    /// Serialize to JSON.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No fields are added here, so the base writer covers the whole object.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serialize to XML.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the choice of prefix for the namespace to the writer. Attributes
        // are written before child elements because XmlWriter cannot add attributes to an element
        // once content has been written inside it.
        await writer.WriteStartElementAsync(null, nameof(SelmelixStartTransactionNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The string defining the request type, which should align to the value defined in <see cref="RequestMessage.Type"/>
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction";
    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="PrintMembers"]/*'/>
    public override string ToString()
    {
        // Produces the usual record form, for example "SelmelixStartTransactionNotificationMessage
        // { A = 1 }" when PrintMembers wrote members. When it returns false the result is
        // "SelmelixStartTransactionNotificationMessage { }", with no extra space added.
        var sb = new StringBuilder();
        sb.Append(nameof(SelmelixStartTransactionNotificationMessage));
        sb.Append(" { ");
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Adds nothing of its own, so the printed members are exactly those of the base record.
    /// </summary>
    [CompilerGenerated]
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="GetHashCode"]/*'/>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="Equals"]/*'/>
    public bool Equals(SelmelixStartTransactionNotificationMessage other)
    => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor behind the record's clone, which with-expressions use; it can be private
    /// because the record is sealed and has no derived types.
    /// </summary>
    private SelmelixStartTransactionNotificationMessage(SelmelixStartTransactionNotificationMessage original) : base(original)
    {
    }

    /// <summary>
    /// Record equality in the base compares this contract, so a different notification type with
    /// equal base fields does not count as equal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixStartTransactionNotificationMessage);
}

/// <summary>
/// JSON extension methods for this notification. The overloads that take a propertyName look that
/// property up through a shared helper and parse it with the parameterless overload; the Try
/// versions call the Try helpers instead.
/// </summary>
public static class SelmelixStartTransactionNotificationMessageJsonSerializer
{
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionNotificationMessage GetSelmelixStartTransactionNotificationMessage(this JsonElement element)
    {
        return new SelmelixStartTransactionNotificationMessage(element);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionNotificationMessage GetSelmelixStartTransactionNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixStartTransactionNotificationMessage);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionNotificationMessage TryGetSelmelixStartTransactionNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixStartTransactionNotificationMessage);
    }

    /// <summary>
    /// Works on the element itself rather than on a named property.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionNotificationMessage> GetSelmelixStartTransactionNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixStartTransactionNotificationMessage);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionNotificationMessage> GetSelmelixStartTransactionNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixStartTransactionNotificationMessage);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionNotificationMessage> TryGetSelmelixStartTransactionNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixStartTransactionNotificationMessage);
    }
}
