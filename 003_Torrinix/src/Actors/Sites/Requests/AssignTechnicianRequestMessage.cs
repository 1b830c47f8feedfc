/*
 * Defines the request that asks an actor to assign a technician, adding one TechnicianId Guid to
 * the RequestMessage base, and static extension helpers that read it from JSON and XML. Callers
 * build it directly, or the internal JSON and XML constructors rebuild it by reading technicianId
 * after the base state; ToJson and WriteXmlElementsAsync write it back under that same name. Once
 * the request is answered, ToNotification wraps it with the response in an
 * AssignTechnicianNotificationMessage. The XML helpers fall back to the prefix ns and a namespace
 * manager for the 2030.5 namespace when the caller gives none.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName = "AssignTechnicianRequestMessage")]
public sealed record
    AssignTechnicianRequestMessage
    :
        RequestMessage,
        IAssignTechnicianRequestMessage
{
    /// <summary>
    /// actorId, correlation and source go to the base; source is null when omitted.
    /// </summary>
    public AssignTechnicianRequestMessage
    (
        IMessage? correlation,
        Guid actorId,
        Guid technicianId,
        RequestSource? source = default
    )
    : base
        (
            correlation,
            actorId,
            source
        )
    {
        TechnicianId = technicianId;
    }

    internal AssignTechnicianRequestMessage(JsonElement json)
    : base(json)
    {
        // The key technicianId must match the one ToJson writes, or a JSON round trip loses the
        // value.
        TechnicianId = json.GetGuid("technicianId");
    }

    internal AssignTechnicianRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads the technicianId child with the same prefix and namespace manager the base
        // constructor received.
        TechnicianId = xmlElement.GetGuidFromElement("technicianId", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Written after the base members, so it follows them in the JSON output.
        writer.WriteGuid("technicianId", TechnicianId);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AssignTechnicianRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements, as XmlWriter requires.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements are written first, so technicianId is the last child element of the
        // message.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteGuidToElementAsync("technicianId", default, default, TechnicianId).ConfigureAwait(false);
    }

    /// <summary>
    /// The _t value identifies this message kind and equals the _rt value of the matching
    /// notification.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
    =>  $"Actors/Sites/Requests/AssignTechnician";

    [JsonPropertyName("technicianId")]
    [XmlElement("technicianId")]
    public Guid  TechnicianId { get; init; }

    /// <summary>
    /// Builds the notification sent once the request is answered, keeping this request together
    /// with the response and the actor id to notify.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    => new AssignTechnicianNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AssignTechnicianRequestMessage");
        builder.Append(" { ");
        // PrintMembers here always returns true, so the trailing space is always added, giving
        // "AssignTechnicianRequestMessage { ..., TechnicianId = <guid> }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma separates the base members from TechnicianId only when the base printed
        // something; otherwise the output starts directly with "TechnicianId = ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("TechnicianId = ");
        builder.Append(TechnicianId.ToString());
        return true;
    }

    /// <summary>
    /// Combines the base hash and the TechnicianId hash by multiplying by -1521134295 and adding:
    /// base 1 and Guid hash 2 give -1521134293. Overflow wraps in the default unchecked context.
    /// </summary>
    public override int GetHashCode()
    => base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(TechnicianId);
    /// <summary>
    /// Reference equality short-circuits; otherwise the base state and TechnicianId must both
    /// match, and &amp;&amp; means other.TechnicianId is read only after base.Equals succeeds.
    /// </summary>
    public bool Equals(AssignTechnicianRequestMessage? other)
    => (object)this == other || base.Equals(other) && EqualityComparer<Guid>.Default.Equals(TechnicianId, other.TechnicianId);

    /// <summary>
    /// Copy constructor used by with-expressions: the base copies the inherited state and this body
    /// copies TechnicianId.
    /// </summary>
    private
    AssignTechnicianRequestMessage(AssignTechnicianRequestMessage original)
    : base(original)
    {
        TechnicianId = original.TechnicianId;
    }

   protected override System.Type EqualityContract => typeof(AssignTechnicianRequestMessage);
}

/// <summary>
/// JSON reading helpers: the single-argument form builds the message from the element itself, and
/// the propertyName and array forms pass that method to the shared helpers as the converter for
/// each item.
/// </summary>
public static class AssignTechnicianRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage
        GetAssignTechnicianRequestMessage
        (
            this JsonElement element
        )
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage
        GetAssignTechnicianRequestMessage
        (
            this JsonElement element,
            string propertyName
        )
        => element.GetObject(propertyName, GetAssignTechnicianRequestMessage);

    /// <summary>
    /// Declared nullable; TryGetObject decides when null comes back instead of a message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage?
        TryGetAssignTechnicianRequestMessage
        (
            this JsonElement element,
            string propertyName
        )
    => element.TryGetObject(propertyName, GetAssignTechnicianRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssignTechnicianRequestMessage>
        GetAssignTechnicianRequestMessageArray
        (
            this JsonElement element
        )
        => element.GetObjectArray(GetAssignTechnicianRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssignTechnicianRequestMessage>
        GetAssignTechnicianRequestMessageArray
        (
            this JsonElement element,
            string propertyName
        )
        => element.GetObjectArray(propertyName, GetAssignTechnicianRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssignTechnicianRequestMessage>
        TryGetAssignTechnicianRequestMessageArray
        (
            this JsonElement element,
            string propertyName
        )
    => element.TryGetObjectArray(propertyName, GetAssignTechnicianRequestMessage);

}

public static class AssignTechnicianRequestMessageXmlSerializer
{
    /// <summary>
    /// A null defaultPrefix becomes ns, and a null nsmgr becomes a manager built from ns and the
    /// 2030.5 namespace; that manager is built for ns whatever defaultPrefix is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage
        GetAssignTechnicianRequestMessageFromElement
        (
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            new
            (
                xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            );

    /// <summary>
    /// The named, Try and array overloads below apply the same defaults and pass the single-element
    /// overload as the converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage
        GetAssignTechnicianRequestMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.GetObjectFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAssignTechnicianRequestMessageFromElement
            );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssignTechnicianRequestMessage?
        TryGetAssignTechnicianRequestMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.TryGetObjectFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAssignTechnicianRequestMessageFromElement
            );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssignTechnicianRequestMessage>
        GetAssignTechnicianRequestMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.GetObjectArrayFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAssignTechnicianRequestMessageFromElement
            );

    /// <summary>
    /// Returns a nullable list, so callers must handle null as well as an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssignTechnicianRequestMessage>?
        TryGetAssignTechnicianRequestMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.TryGetObjectArrayFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAssignTechnicianRequestMessageFromElement
            );
}
