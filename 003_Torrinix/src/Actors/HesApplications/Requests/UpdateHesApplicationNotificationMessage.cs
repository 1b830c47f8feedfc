/*
 * Defines the notification record produced when an update request is answered, plus static
 * extension classes that read it from JSON and XML elements. The request, response and target
 * actor ID it is built from go to the base. UpdateHesApplicationRequestMessage.ToNotification
 * creates it, and deserialization goes through the internal constructors. The extension methods
 * call those constructors either on the element itself or on a named child. On output, ToJson is
 * left entirely to the base, and ToXmlAsync wraps the base's attributes and elements in one
 * namespaced element.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Actors.HesApplications.Requests;

[XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = @"UpdateHesApplicationNotificationMessage")]
public sealed record UpdateHesApplicationNotificationMessage : NotificationMessage
{
    protected override Type EqualityContract => typeof(UpdateHesApplicationNotificationMessage);

    /// <summary>
    /// Takes an update request message, which lets the update request record pass itself straight
    /// in from ToNotification.
    /// </summary>
    public UpdateHesApplicationNotificationMessage(IUpdateHesApplicationRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

#pragma warning disable CS8618

    /// <summary>
    /// All content is read by the base from this element, since the record declares no fields of
    /// its own.
    /// </summary>
    internal UpdateHesApplicationNotificationMessage(System.Text.Json.JsonElement json) 
        : base(json)
    {
    }

#pragma warning restore CS8618

#pragma warning disable CS8618

    internal UpdateHesApplicationNotificationMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

#pragma warning restore CS8618

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // The element is named after this record in the 2030.5 namespace. A null prefix leaves the
        // writer to decide how that namespace is declared.
        await writer.WriteStartElementAsync(null, @"UpdateHesApplicationNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// "_rt" names the request type this notification answers. Its value equals the "_t" of
    /// UpdateHesApplicationRequestMessage, which links the two.
    /// </summary>
    [JsonPropertyName(@"_rt")]
    [global::System.Xml.Serialization.XmlElement(@"_rt")]
    public override string RequestType => @"Actors/HesApplications/Requests/UpdateHesApplication";

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(@"UpdateHesApplicationNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals(UpdateHesApplicationNotificationMessage? other)
    {    
        // The reference check short-circuits. Otherwise base equality, which includes
        // EqualityContract, decides.
        return (object)this == other || base.Equals(other);
    }

    private UpdateHesApplicationNotificationMessage(UpdateHesApplicationNotificationMessage original) : base(original)
    {
    }
};

/// <summary>
/// JsonSerializer support for UpdateHesApplicationNotificationMessage.
/// </summary>
public static class UpdateHesApplicationNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage GetUpdateHesApplicationNotificationMessage(this System.Text.Json.JsonElement element)
    {
        // Builds the notification from the whole element. The other JSON helpers here pass this
        // method as their per-object factory.
        return new UpdateHesApplicationNotificationMessage(element);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage GetUpdateHesApplicationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Finds propertyName on the element and builds the notification from that child through
        // GetObject.
        return element.GetObject(propertyName, GetUpdateHesApplicationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage? TryGetUpdateHesApplicationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Same lookup through TryGetObject, with a nullable result for when no notification is
        // produced.
        return element.TryGetObject(propertyName, GetUpdateHesApplicationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationNotificationMessage?> GetUpdateHesApplicationNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        // Treats the element itself as the array and converts each item with the factory. Items
        // are typed nullable.
        return element.GetObjectArray(GetUpdateHesApplicationNotificationMessage);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationNotificationMessage?> GetUpdateHesApplicationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetUpdateHesApplicationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationNotificationMessage>? TryGetUpdateHesApplicationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Here the list itself may be null and its items are not, the reverse of the Get array
        // overloads.
        return element.TryGetObjectArray(propertyName, GetUpdateHesApplicationNotificationMessage);
    }

}

/// <summary>
/// XmlSerializer support for UpdateHesApplicationNotificationMessage.
/// </summary>
public static class UpdateHesApplicationNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage GetUpdateHesApplicationNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When defaultPrefix or nsmgr is omitted, "ns" is used as the prefix. The manager then
        // comes from DefaultNamespaceManager with "ns" bound to the 2030.5 namespace, so callers
        // without a manager still resolve prefixed names.
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage GetUpdateHesApplicationNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The same defaults are resolved once here, before the named child is located, and the
        // parameterless-name overload serves as the factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationNotificationMessage? TryGetUpdateHesApplicationNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The namespace is written as a regular literal here rather than a verbatim one. Both
        // spell the same string, so every overload binds "ns" to the same URI.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationNotificationMessage> GetUpdateHesApplicationNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Array counterpart of the named lookup, using the same factory and the same prefix and
        // manager defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationNotificationMessage>? TryGetUpdateHesApplicationNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form of the array lookup, so the returned list may be null.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationNotificationMessageFromElement);
    }

}
