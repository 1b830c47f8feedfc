/*
 * Defines the request message that carries an IRemoveSigningAuthorityRequest to an actor, plus
 * extension methods that read it from JSON or XML. The message can be built from a correlating
 * message, an actor id, the request and an optional source, or it can be parsed. When parsed, the
 * constructor first reads the nested request from the child named "request" and then lets
 * RequestMessage read the remaining fields from the same element. ToNotification links this
 * request type to RemoveSigningAuthorityNotificationMessage. The serializer classes follow the
 * same shape as the allocate-request serializers: JSON overloads wrap the parameterless converter,
 * and XML overloads fill in the prefix and namespace manager before handing off.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSigningAuthorityRequestMessage")]
public sealed record RemoveSigningAuthorityRequestMessage : RequestMessage<IRemoveSigningAuthorityRequest>,
    IRemoveSigningAuthorityRequestMessage
{
    /// <inherit-doc />
    protected override Type EqualityContract {get;} = typeof(RemoveSigningAuthorityRequestMessage);

    public RemoveSigningAuthorityRequestMessage(IMessage correlation, Guid actorId,
        IRemoveSigningAuthorityRequest request,
        RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The nested request is parsed first because it is an argument to the base constructor; the
    /// whole json object is then passed on so the base can read its own fields.
    /// </summary>
    internal RemoveSigningAuthorityRequestMessage(JsonElement json) : base(
        json.GetRemoveSigningAuthorityRequest("request"), json)
    {
    }

    /// <summary>
    /// The request is read from the child element "request" with the caller's namespace manager,
    /// before the base constructor reads the rest of xmlElement.
    /// </summary>
    internal RemoveSigningAuthorityRequestMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(
        xmlElement.GetRemoveSigningAuthorityRequestFromElement("request", string.Empty, nsmgr), xmlElement,
        defaultPrefix, nsmgr)
    {
    }

    /// <inherit-doc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }


    /// <inherit-doc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes can only be written while the start tag is open, so the attribute pass must
        // come before the element pass; the end element closes the wrapper.
        await writer.WriteStartElementAsync(null, "RemoveSigningAuthorityRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inherit-doc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type {get;} = "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority";

    /// <inherit-doc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // A response to this request is turned into the notification for this request type, which
        // is given this message, the response and the id of the actor to notify.
        return new RemoveSigningAuthorityNotificationMessage(this, response, targetActorId);
    }

    /// <inherit-doc />
    public override string ToString()
    {
        StringBuilder builder = new("RemoveSigningAuthorityRequestMessage");
        builder.Append(" { ");

        // As in the notification's ToString, a true result from PrintMembers adds the space before
        // the closing brace, giving "... { X = 1 }", and a false result gives "... { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inherit-doc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }


    /// <inherit-doc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inherit-doc />
    public bool Equals(RemoveSigningAuthorityRequestMessage? other)
    {
        // A reference match returns at once; otherwise the base record compares EqualityContract,
        // which is this exact type, and then the inherited fields.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Record with-expressions use this copy constructor to clone the message.
    /// </summary>
    private RemoveSigningAuthorityRequestMessage(RemoveSigningAuthorityRequestMessage original) : base(original)
    {
    }
}


public static class RemoveSigningAuthorityRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage GetRemoveSigningAuthorityRequestMessage(this JsonElement element)
    {
        // The whole element is read as the message, and the constructor picks out the "request"
        // child itself.
        return new RemoveSigningAuthorityRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage GetRemoveSigningAuthorityRequestMessage(this JsonElement element,
        string propertyName)
    {
        // GetObject locates propertyName, and the lambda converts the value found there through
        // the parameterless overload.
        return element.GetObject(propertyName, ele => ele.GetRemoveSigningAuthorityRequestMessage());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage? TryGetRemoveSigningAuthorityRequestMessage(
        this JsonElement element, string propertyName)
    {
        // The result type is nullable, so the caller must handle a null from TryGetObject.
        return element.TryGetObject(propertyName, ele => ele.GetRemoveSigningAuthorityRequestMessage());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSigningAuthorityRequestMessage> GetRemoveSigningAuthorityRequestMessageArray(
        this JsonElement element)
    {
        // Each array item becomes one message through the parameterless overload, and the messages
        // are returned as a read-only list.
        return element.GetObjectArray(ele => ele.GetRemoveSigningAuthorityRequestMessage());
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSigningAuthorityRequestMessage> GetRemoveSigningAuthorityRequestMessageArray(
        this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, ele => ele.GetRemoveSigningAuthorityRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSigningAuthorityRequestMessage>? TryGetRemoveSigningAuthorityRequestMessageArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, ele => ele.GetRemoveSigningAuthorityRequestMessage());
    }
}

public static class RemoveSigningAuthorityRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage GetRemoveSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The prefix is set first because the default namespace manager on the next line is
        // created from it and the 2030.5 namespace.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        return new RemoveSigningAuthorityRequestMessage(xmlElement, defaultPrefix, nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage GetRemoveSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");
        // The single-element overload is passed as the converter, so the child found by name is
        // parsed with this same prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr,
            GetRemoveSigningAuthorityRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSigningAuthorityRequestMessage? TryGetRemoveSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        // Same as above, but the result type is nullable and must be checked by the caller.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr,
            GetRemoveSigningAuthorityRequestMessageFromElement);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSigningAuthorityRequestMessage>
        GetRemoveSigningAuthorityRequestMessageArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        // Each child found under propertyName becomes one message through the element overload,
        // collected into a read-only list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr,
            GetRemoveSigningAuthorityRequestMessageFromElement);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSigningAuthorityRequestMessage>?
        TryGetRemoveSigningAuthorityRequestMessageArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix, "urn:ieee:std:2030.5:ns");

        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr,
            GetRemoveSigningAuthorityRequestMessageFromElement);
    }
}
