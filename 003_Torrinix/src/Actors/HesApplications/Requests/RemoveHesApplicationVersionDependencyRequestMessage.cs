/*
 * Request record asking an actor to remove a dependency from a HES application version, carrying
 * an IHesApplicationVersionRequest payload on top of RequestMessage. It comes with extension
 * classes that read it from JSON and XML. Both deserializing constructors first pull the payload
 * from a child named "request", then hand it to the base together with the whole element for the
 * shared fields. Serialization writes a namespaced wrapper and leaves the contents to the base.
 * ToNotification pairs each request with RemoveHesApplicationVersionDependencyNotificationMessage,
 * whose RequestType carries the same path string as Type here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "RemoveHesApplicationVersionDependencyRequestMessage")]
public sealed record RemoveHesApplicationVersionDependencyRequestMessage : RequestMessage<IHesApplicationVersionRequest>, IRemoveHesApplicationVersionDependencyRequestMessage, System.IEquatable<RemoveHesApplicationVersionDependencyRequestMessage>
{
    /// <summary>
    /// Record equality compares EqualityContract, so returning this exact type keeps a request from
    /// equalling another RequestMessage type that holds the same data.
    /// </summary>
    protected override System.Type EqualityContract => typeof(RemoveHesApplicationVersionDependencyRequestMessage);

    /// <summary>
    /// Public constructor for new requests. The correlation, target actor id and payload go to the
    /// base, and source stays null unless given.
    /// </summary>
    public RemoveHesApplicationVersionDependencyRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId,
        IHesApplicationVersionRequest request,
        Torrinix.Messaging.RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read from the "request" property before the base constructor runs. The base
    /// therefore receives it already typed, while still reading its own fields from json.
    /// </summary>
    internal RemoveHesApplicationVersionDependencyRequestMessage(
        System.Text.Json.JsonElement json) : base(
        json.GetHesApplicationVersionRequest("request"), json)
    {
    }

    /// <summary>
    /// The payload lookup passes an empty prefix rather than defaultPrefix. The base still receives
    /// defaultPrefix for the remaining members.
    /// </summary>
    internal RemoveHesApplicationVersionDependencyRequestMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr) : base(
        xmlElement.GetHesApplicationVersionRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix,
        nsmgr)
    {
    }

    /// <summary>
    /// Has no members of its own to write, so the JSON form is exactly the base's.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Wraps the content in an element named after the type, in the same namespace as the
        // XmlType attribute, with a null prefix.
        await writer.WriteStartElementAsync(null, "RemoveHesApplicationVersionDependencyRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go first because XmlWriter does not accept attributes after element content
        // has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed type path written as "_t" in both JSON and XML, identical for every instance.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency";

    /// <summary>
    /// Passes this request, which satisfies the interface the notification constructor requires,
    /// together with the response and target actor id.
    /// </summary>
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    {
        return new RemoveHesApplicationVersionDependencyNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // Same shape as record printing: "Name { members }", or "Name { }" when PrintMembers
        // returns false.
        var builder = new System.Text.StringBuilder();
        builder.Append("RemoveHesApplicationVersionDependencyRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Uses only the base hash, which stays consistent with Equals because this type adds no
    /// fields.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Identical references short-circuit to true; otherwise the base comparison decides.
    /// </summary>
    public bool Equals(RemoveHesApplicationVersionDependencyRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor that with expressions use to clone the record.
    /// </summary>
    private RemoveHesApplicationVersionDependencyRequestMessage(
        RemoveHesApplicationVersionDependencyRequestMessage original) : base(original)
    {
    }
}

/// <summary>
/// JSON entry points. Every overload ends in the internal JsonElement constructor by way of the
/// element-only method.
/// </summary>
public static class
    RemoveHesApplicationVersionDependencyRequestMessageJsonSerializer
{
    /// <summary>
    /// Treats element as the message object itself, so its "request" property must be a direct
    /// child of it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage GetRemoveHesApplicationVersionDependencyRequestMessage(this System.Text.Json.JsonElement element)
        => new(element);

    /// <summary>
    /// Finds propertyName through GetObject and converts the found element with the overload above.
    /// The static lambda captures nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage GetRemoveHesApplicationVersionDependencyRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => element.GetRemoveHesApplicationVersionDependencyRequestMessage());

    /// <summary>
    /// Uses TryGetObject for the lookup, so missing-property behaviour comes from that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage TryGetRemoveHesApplicationVersionDependencyRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => element.GetRemoveHesApplicationVersionDependencyRequestMessage());

    /// <summary>
    /// Converts each item of an array element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RemoveHesApplicationVersionDependencyRequestMessage> GetRemoveHesApplicationVersionDependencyRequestMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(static element => element.GetRemoveHesApplicationVersionDependencyRequestMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RemoveHesApplicationVersionDependencyRequestMessage> GetRemoveHesApplicationVersionDependencyRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => element.GetRemoveHesApplicationVersionDependencyRequestMessage());

    /// <summary>
    /// Try form of the named array read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RemoveHesApplicationVersionDependencyRequestMessage> TryGetRemoveHesApplicationVersionDependencyRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => element.GetRemoveHesApplicationVersionDependencyRequestMessage());
}

/// <summary>
/// XML entry points. In every overload, a null prefix becomes "ns" and a null manager becomes the
/// element's default one.
/// </summary>
public static class
    RemoveHesApplicationVersionDependencyRequestMessageXmlSerializer
{
    /// <summary>
    /// With defaults, this is new(xmlElement, "ns", xmlElement.DefaultNamespaceManager()). The
    /// constructor still reads the nested request with an empty prefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage GetRemoveHesApplicationVersionDependencyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Looks up the child named propertyName and builds it through this class's FromElement method
    /// group, using the normalised prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage GetRemoveHesApplicationVersionDependencyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveHesApplicationVersionDependencyRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyRequestMessage TryGetRemoveHesApplicationVersionDependencyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveHesApplicationVersionDependencyRequestMessageFromElement);

    /// <summary>
    /// List form of the named read, with each item built through the same method group.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RemoveHesApplicationVersionDependencyRequestMessage> GetRemoveHesApplicationVersionDependencyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveHesApplicationVersionDependencyRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RemoveHesApplicationVersionDependencyRequestMessage> TryGetRemoveHesApplicationVersionDependencyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveHesApplicationVersionDependencyRequestMessageFromElement);
}
