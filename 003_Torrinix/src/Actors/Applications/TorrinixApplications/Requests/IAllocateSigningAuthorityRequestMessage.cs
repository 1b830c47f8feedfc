/*
 * Defines the message that carries an allocate-signing-authority request to an actor, and gives it
 * JSON and XML entry points. The JSON extension class builds each element through the internal
 * JSON constructor and caches its factory delegate, just as the add-request serializer does. Both
 * internal constructors parse the inner request first and pass it, together with the source
 * element, to the RequestMessage base. Writing is also left mostly to the base. This type supplies
 * only the wrapping XML element name, the fixed type discriminator and the notification it is
 * turned into.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Marker interface with no members of its own. Its override attribute and the record's Type
/// property hold the same discriminator string.
/// </summary>
[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority")]
[XmlNamespace("urn:ieee:std:2030.5:ns")]
[AddTypeDiscriminator]
public interface IAllocateSigningAuthorityRequestMessage :
    IRequestMessage<IAllocateSigningAuthorityRequest>
{
}

/// <summary>
/// Same shape as the add-request JSON class: a lazily cached factory delegate is handed to
/// JsonElementExtensions for the named-property and array lookups.
/// </summary>
public static class AllocateSigningAuthorityRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequestMessage GetAllocateSigningAuthorityRequestMessage(this JsonElement element)
    {
        return new AllocateSigningAuthorityRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequestMessage GetAllocateSigningAuthorityRequestMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObject<AllocateSigningAuthorityRequestMessage>(element, propertyName, AllocatorCache.Allocator ??= GetAllocateSigningAuthorityRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSigningAuthorityRequestMessage TryGetAllocateSigningAuthorityRequestMessage(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObject<AllocateSigningAuthorityRequestMessage>(element, propertyName, AllocatorCache.Allocator ??= GetAllocateSigningAuthorityRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequestMessage> GetAllocateSigningAuthorityRequestMessageArray(this JsonElement element)
    {
        return JsonElementExtensions.GetObjectArray<AllocateSigningAuthorityRequestMessage>(element, AllocatorCache.Allocator ??= GetAllocateSigningAuthorityRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequestMessage> GetAllocateSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObjectArray<AllocateSigningAuthorityRequestMessage>(element, propertyName, AllocatorCache.Allocator ??= GetAllocateSigningAuthorityRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSigningAuthorityRequestMessage> TryGetAllocateSigningAuthorityRequestMessageArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObjectArray<AllocateSigningAuthorityRequestMessage>(element, propertyName, AllocatorCache.Allocator ??= GetAllocateSigningAuthorityRequestMessage);
    }

    /// <summary>
    /// Holds the factory delegate, which stays null until the first named-property or array
    /// overload assigns it.
    /// </summary>
    private static class AllocatorCache
    {
        public static Func<JsonElement, AllocateSigningAuthorityRequestMessage> Allocator;
    }
}

/// <summary>
/// Sealed record over RequestMessage. It declares no stored properties, so its state is whatever
/// the base holds.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AllocateSigningAuthorityRequestMessage")]
public sealed record AllocateSigningAuthorityRequestMessage : RequestMessage<IAllocateSigningAuthorityRequest>, IAllocateSigningAuthorityRequestMessage
{
    /// <summary>
    /// Builds the message in code. The correlation, actor id, request and optional source go
    /// straight to the base constructor.
    /// </summary>
    public AllocateSigningAuthorityRequestMessage(
        IMessage correlation,
        Guid actorId,
        IAllocateSigningAuthorityRequest request,
        RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The inner request is parsed from the "request" child with the default prefix before the base
    /// constructor reads the common message fields.
    /// </summary>
    internal AllocateSigningAuthorityRequestMessage(
        XmlElement         xmlElement,
        string             defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(
            xmlElement.GetAllocateSigningAuthorityRequestFromElement("request", defaultPrefix, nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr
        )
    {
    }

    /// <summary>
    /// Overrides the wrapper so the element is named after this message type. The attributes and
    /// children come from the inherited writers, written in that order.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AllocateSigningAuthorityRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the inner request from the "request" property first, then passes the whole JSON
    /// element to the base.
    /// </summary>
    internal AllocateSigningAuthorityRequestMessage(
        JsonElement json)
        : base(
            json.GetAllocateSigningAuthorityRequest("request"),
            json
        )
    {
    }


    /// <summary>
    /// Writes exactly what the base writes and adds no message-specific fields.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Fixed discriminator, serialized as _t. It equals the string in the interface's
    /// JsonImplementationTypeOverride attribute.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority";

    /// <summary>
    /// Pairs this request with the given response in an AllocateSigningAuthorityNotificationMessage
    /// addressed to targetActorId.
    /// </summary>
    protected internal override NotificationMessage
        ToNotification(IResponseMessage response,
        Guid targetActorId) 
        => new AllocateSigningAuthorityNotificationMessage(
            this,
            response,
            targetActorId
        );
}
