/*
 * Holds a single GraphContainer value and moves it to and from JSON and XML under the name "c".
 * Reading goes through the internal constructors. The static serializer classes call those
 * constructors after filling in a default "ns" prefix and namespace manager. Writing goes through
 * ToJson and ToXmlAsync. ToXmlAsync opens the GraphTokenRequest element in the
 * urn:ieee:std:2030.5:ns namespace, calls the two virtual hooks for attributes and child elements,
 * and then closes the element. A derived record therefore extends the output by overriding the
 * hooks rather than the whole method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

/// <summary>
/// The namespace and type name here are the same literals that ToXmlAsync writes by hand. Changing
/// one without the other makes the two disagree.
/// </summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="GraphTokenRequest")]
public record GraphTokenRequest
: IGraphTokenRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Only this constructor is public. The JSON and XML constructors are internal and are reached
    /// through the serializer classes below.
    /// </summary>
    public GraphTokenRequest(
        GraphContainer container
    )
        => Container = container;

    /// <summary>
    /// json must be the request object itself. When the object sits under a named property,
    /// GetGraphTokenRequest(element, propertyName) does that outer lookup first.
    /// </summary>
    internal GraphTokenRequest(JsonElement json)
    {
        Container = json.GetGraphContainer("c");
    }

    internal GraphTokenRequest(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        // The element is looked up under the name "c" with the defaultPrefix the caller supplied.
        Container = xmlElement.GetGraphContainerFromElement("c", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the "c" property, with no start or end object, so the caller must already have
    /// opened the enclosing JSON object. For example, after the caller calls WriteStartObject, this
    /// adds "c", and the caller's WriteEndObject closes the object around it.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("c", Container);
    }

    /// <summary>
    /// The order of steps matters. XmlWriter accepts attributes only while the start tag is still
    /// open, so WriteXmlAttributesAsync must run before WriteXmlElementsAsync writes any child
    /// content, and both must run before WriteEndElementAsync.
    /// </summary>
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "GraphTokenRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await this.WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await this.WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no attributes, so this hook writes nothing and returns an already-completed
    /// task. Derived records can override it to add attributes.
    /// </summary>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => ValueTask.CompletedTask;

    /// <summary>
    /// Writes Container as the child element "c" inside the element opened by ToXmlAsync. An
    /// override that does not call this base method drops that element from the output.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("c", null, null, Container).ConfigureAwait(false);
    }

    /// <summary>
    /// The name "c" appears in both attributes and in the hand-written readers and writers above.
    /// Renaming it in one place without the others breaks round trips.
    /// </summary>
    [JsonPropertyName("c")]
    [XmlElement("c")]
    public GraphContainer Container { get; init; }
}

/// <summary>
/// The parameterless overload builds the record from the element through the internal constructor.
/// The propertyName and array overloads pass GetGraphTokenRequest as the factory that the generic
/// GetObject, TryGetObject and GetObjectArray helpers use to build each object they find.
/// </summary>
public static class GraphTokenRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest GetGraphTokenRequest(
        this JsonElement element
    )
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest GetGraphTokenRequest(
        this JsonElement element,
        string propertyName
    )
        => element.GetObject(propertyName, GetGraphTokenRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest TryGetGraphTokenRequest(
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetGraphTokenRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphTokenRequest> GetGraphTokenRequestArray(
        this JsonElement element
    )
        => element.GetObjectArray(GetGraphTokenRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphTokenRequest> GetGraphTokenRequestArray(
        this JsonElement element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetGraphTokenRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphTokenRequest> TryGetGraphTokenRequestArray(
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetGraphTokenRequest);
}


/// <summary>
/// Every overload replaces a null defaultPrefix with "ns" and a null nsmgr with the element's
/// DefaultNamespaceManager(). The constructor and the generic helpers therefore always receive a
/// concrete prefix and manager.
/// </summary>
public static class GraphTokenRequestXmlSerializer
{

    /// <summary>
    /// Builds directly from xmlElement, which must be the GraphTokenRequest element itself rather
    /// than its parent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest GetGraphTokenRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager()
        );

    /// <summary>
    /// Hands propertyName and the resolved prefix and manager to GetObjectFromElement, with
    /// GetGraphTokenRequestFromElement as the factory for the element it finds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest GetGraphTokenRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGraphTokenRequestFromElement
        );

    /// <summary>
    /// Same shape as the Get form, but the lookup goes through TryGetObjectFromElement, so the
    /// missing-element case is handled by that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphTokenRequest TryGetGraphTokenRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGraphTokenRequestFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphTokenRequest> GetGraphTokenRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGraphTokenRequestFromElement
        );

    /// <summary>
    /// Try form of the list read. What it returns when nothing matches is decided by
    /// TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphTokenRequest> TryGetGraphTokenRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGraphTokenRequestFromElement
        );
}
