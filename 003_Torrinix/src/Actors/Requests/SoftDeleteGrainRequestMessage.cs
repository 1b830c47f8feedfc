namespace Torrinix.Actors.Requests;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using System.Threading.Tasks;

using Torrinix.Messaging;
using Torrinix;
using Torrinix.Text.Json;

/// <summary>
/// Represents a request to soft-delete the specified actor grain.
/// </summary>
[XmlType (
    TypeName = nameof (SoftDeleteGrainRequestMessage),
    Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SoftDeleteGrainRequestMessage : GrainRequestMessage, ISoftDeleteGrainRequestMessage
{
    /// <inheritdoc/>
    [JsonPropertyName ("_t")]
    [XmlElement ("_t")]
    public override string Type
    {
        // This constant is the discriminator written as "_t". It must not change, because
        // serialized messages are matched on it, and it must equal RequestType in
        // SoftDeleteGrainNotificationMessage.
        get => "Actors/Requests/SoftDeleteGrain";
    }

    /// <inheritdoc/>
    /// <param name="correlation">The request message that is associated with this message.</param>
    /// <param name="actorId">The unique identifier of the target actor grain.</param>
    public SoftDeleteGrainRequestMessage (IMessage correlation, Guid actorId, RequestSource? source = null)
        : base (correlation, actorId, source)
    {
    }
    /// <summary>
    /// Used for deserialization.
    /// </summary>
    /// <param name="json">The JSON element serialization of this class.</param>
    internal SoftDeleteGrainRequestMessage (JsonElement json)
        : base (json)
    {
    }
    /// <summary>
    /// Used for deserialization.
    /// </summary>
    /// <param name="xmlElement">The XML element serialization of this class.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    internal SoftDeleteGrainRequestMessage (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base (xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    /// <param name="writer">The JSON writer.</param>
    public override void ToJson (System.Text.Json.Utf8JsonWriter writer)
    {
        // This adds no members of its own, so the JSON form is exactly the base request's; the
        // override is kept only so the type takes part in the virtual call.
        base.ToJson (writer);
    }
    /// <inheritdoc/>
    /// <param name="writer">The XML writer.</param>
    public override async ValueTask ToXmlAsync (System.Xml.XmlWriter writer)
    {
        // The element name must match the XmlType TypeName, and the namespace must match the one
        // the "ns" prefix maps to, or the XML readers will not find this element.
        await writer.WriteStartElementAsync (null, "SoftDeleteGrainRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        // Attributes must be written before any child element, because XmlWriter only accepts
        // attributes while the start tag is still open.
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        // This closes the element opened above; skipping it would leave the writer's element stack
        // unbalanced for whatever is written next.
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    /// <inheritdoc/>
    /// <param name="response">The response to the request.</param>
    /// <param name="targetActorId">The unique identifier of the actor whose associated notification
    /// callback should be invoked with this notification message.</param>
    /// <returns>The notification message.</returns>
    protected internal override NotificationMessage ToNotification (IResponseMessage response, Guid targetActorId)
    {
        // This couples each request type to its own notification type, so that a forwarded
        // soft-delete keeps its request type when it is relayed to targetActorId.
        return new SoftDeleteGrainNotificationMessage (this, response, targetActorId);
    }

    #region Equality Members

    /// <inheritdoc/>
    public override string ToString ()
    {
        // This replaces the record-generated ToString so the printed name is this type rather than
        // the one the base would produce, while the fields still come from PrintMembers.
        var builder = new StringBuilder ();
        _ = builder.Append (nameof (SoftDeleteGrainRequestMessage));
        _ = builder.Append (" { ");
        // The extra space goes in only when members were printed, so an empty record prints as
        // "SoftDeleteGrainRequestMessage { }".
        if (PrintMembers (builder))
            _ = builder.Append (' ');
        _ = builder.Append ('}');
        return builder.ToString ();
    }
    /// <inheritdoc/>
    protected override bool PrintMembers (StringBuilder builder)
    {
        // With no added state, the printed members are the base's alone.
        return base.PrintMembers (builder);
    }
    /// <inheritdoc/>
    public override int GetHashCode ()
    {
        // This type adds no fields, so the base hash stays consistent with Equals below.
        return base.GetHashCode ();
    }

    /// <inheritdoc/>
    public bool Equals (SoftDeleteGrainRequestMessage? other)
    {
        // The reference check is a shortcut; otherwise equality is the base comparison alone,
        // since there is no extra state to compare.
        return ReferenceEquals (this, other) || base.Equals ((GrainRequestMessage?)other);
    }

    /// <inheritdoc/>
    private SoftDeleteGrainRequestMessage (SoftDeleteGrainRequestMessage original)
        : base (original)
    {
    }

    #endregion // Equality Members
}

/// <summary>
/// Extension methods for serializing and deserializing <see cref="SoftDeleteGrainRequestMessage"/> instances.
/// </summary>
public static class SoftDeleteGrainRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes the provided JSON element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage GetSoftDeleteGrainRequestMessage (this JsonElement element)
    {
        // Construction is internal, so outside code can build this type from JSON only through
        // these extension methods.
        return new SoftDeleteGrainRequestMessage (element);
    }
    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage GetSoftDeleteGrainRequestMessage (this JsonElement element, string propertyName)
    {
        // Passing the single-argument overload as the converter keeps the JSON and property paths
        // building the message in the same way.
        return element.GetObject (propertyName, GetSoftDeleteGrainRequestMessage);
    }

    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage? TryGetSoftDeleteGrainRequestMessage (this JsonElement element, string propertyName)
    {
        // This returns null instead of throwing, with the missing-value handling left to
        // TryGetObject.
        return element.TryGetObject (propertyName, GetSoftDeleteGrainRequestMessage);
    }

    /// <summary>
    /// Deserializes the provided JSON element, assumed to be an array, into an array of <see cref="SoftDeleteGrainRequestMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON array element to serialize.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> array.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SoftDeleteGrainRequestMessage> GetSoftDeleteGrainRequestMessageArray (this JsonElement element)
    {
        // The element must be the array itself; each item is built by the same single-element
        // converter.
        return element.GetObjectArray (GetSoftDeleteGrainRequestMessage);
    }
    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element, assumed to be an array, into an array of <see cref="SoftDeleteGrainRequestMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> array.</returns>
    /// <exception cref="InvalidOperationException">If required JSON object members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SoftDeleteGrainRequestMessage> GetSoftDeleteGrainRequestMessageArray (this JsonElement element, string propertyName)
    {
        // This selects the named property first, and that property must hold the array.
        return element.GetObjectArray (propertyName, GetSoftDeleteGrainRequestMessage);
    }

    /// <summary>
    /// Deserializes the specified JSON property of the provided JSON object element, assumed to be an array,
    /// into an array of <see cref="SoftDeleteGrainRequestMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element containing the target property to serialize.</param>
    /// <param name="propertyName">The JSON object logical name.</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> array, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SoftDeleteGrainRequestMessage>? TryGetSoftDeleteGrainRequestMessageArray (this JsonElement element, string propertyName)
    {
        // This returns null instead of a list, under the conditions set by TryGetObjectArray.
        return element.TryGetObjectArray (propertyName, GetSoftDeleteGrainRequestMessage);
    }
}

/// <summary>
/// Extension methods for serializing and deserializing <see cref="SoftDeleteGrainRequestMessage"/> instances.
/// </summary>
public static class SoftDeleteGrainRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage GetSoftDeleteGrainRequestMessageFromElement (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null arguments fall back to the "ns" prefix and the element's default namespace manager.
        return new SoftDeleteGrainRequestMessage (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager ());
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required Child Element members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage GetSoftDeleteGrainRequestMessageFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved once, so the nested lookup and the converter share the same
        // prefix and manager.
        return xmlElement.GetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetSoftDeleteGrainRequestMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static SoftDeleteGrainRequestMessage? TryGetSoftDeleteGrainRequestMessageFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This is the null-returning variant; the converter and defaults match the throwing
        // overload.
        return xmlElement.TryGetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetSoftDeleteGrainRequestMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SoftDeleteGrainRequestMessage> GetSoftDeleteGrainRequestMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every child is parsed by the same converter as a lone element.
        return xmlElement.GetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetSoftDeleteGrainRequestMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="SoftDeleteGrainRequestMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="SoftDeleteGrainRequestMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SoftDeleteGrainRequestMessage>? TryGetSoftDeleteGrainRequestMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The result may be null, as TryGetObjectArrayFromElement decides; the prefix and manager
        // defaults match the other overloads.
        return xmlElement.TryGetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetSoftDeleteGrainRequestMessageFromElement);
    }
}
