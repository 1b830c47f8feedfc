/*
 * Reads GraphContainer values from parsed JSON and XML. Each call is forwarded to a generic
 * string-enum helper with GraphContainer as the type argument, so the rules for turning a name
 * into a value live only in those helpers. The JSON class reads from the current element, from a
 * named property, or from arrays of either. The XML class reads the same shapes from a child
 * element or from an attribute. Every XML overload that takes a prefix replaces a null
 * defaultPrefix with "ns" before forwarding, and passes the namespace manager through unchanged.
 */
using Torrinix.Text.Json;
using JET = System.Text.Json.JsonElement;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;


namespace Torrinix.Graph.Requests;

/// <summary>
/// These extend System.Text.Json.JsonElement, because JET is an alias for that type declared at the
/// top of the file.
/// </summary>
public static class GraphContainerJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the enum, for a caller that has already stepped into the
    /// property value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer GetGraphContainer(
        this JET element
    )
        => element.GetStringEnum<GraphContainer>();

    /// <summary>
    /// Looks up propertyName on the element and reads that property's value as a GraphContainer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer GetGraphContainer(
        this JET element,
        string propertyName
    )
        => element.GetStringEnum<GraphContainer>(propertyName);

    /// <summary>
    /// The return type is GraphContainer? rather than GraphContainer, so this form can hand back
    /// null where the Get form must produce a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer? TryGetGraphContainer(
        this JET element,
        string propertyName
    )
        => element.TryGetStringEnum<GraphContainer>(propertyName);

    /// <summary>
    /// Reads the element itself as an array and returns a list of GraphContainer values taken from
    /// its items.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> GetGraphContainerArray(
        this JET element
    )
        => element.GetStringEnumArray<GraphContainer>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> GetGraphContainerArray(
        this JET element,
        string propertyName
    )
        => element.GetStringEnumArray<GraphContainer>(propertyName);

    /// <summary>
    /// Unlike the single-value Try form, the result type is not nullable, so what comes back when
    /// the property is absent is decided inside TryGetStringEnumArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> TryGetGraphContainerArray(
        this JET element,
        string propertyName
    )
        => element.TryGetStringEnumArray<GraphContainer>(propertyName);
}


/// <summary>
/// The FromElement forms read from a child element and the FromAttribute forms read from an
/// attribute. Both kinds pass propertyName, the normalised prefix and nsmgr to the helper.
/// </summary>
public static class GraphContainerXmlSerializer
{


    /// <summary>
    /// This overload takes no name, prefix or namespace manager, so it reads the given element
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer GetGraphContainerFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<GraphContainer>();

    /// <summary>
    /// A null defaultPrefix falls back to the literal "ns", not to
    /// "ns" as the object serializers do; keep this in mind
    /// when mixing the two.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer GetGraphContainerFromElement(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.GetStringEnumFromElement<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Nullable counterpart of the element read above, with the same "ns" fallback applied before
    /// the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer? TryGetGraphContainerFromElement(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.TryGetStringEnumFromElement<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// List form of the element read. defaultPrefix is normalised in the same way before the helper
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> GetGraphContainerArrayFromElement(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.GetStringEnumArrayFromElement<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> TryGetGraphContainerArrayFromElement(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.TryGetStringEnumArrayFromElement<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Attribute counterpart of GetGraphContainerFromElement. It takes the same arguments and uses
    /// the same "ns" fallback, but the value comes from an attribute named propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer GetGraphContainerFromAttribute(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.GetStringEnumFromAttribute<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphContainer? TryGetGraphContainerFromAttribute(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.TryGetStringEnumFromAttribute<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> GetGraphContainerArrayFromAttribute(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.GetStringEnumArrayFromAttribute<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// This returns a non-nullable list, like the JSON Try array form, so the helper decides what
    /// an absent attribute yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphContainer> TryGetGraphContainerArrayFromAttribute(
        this XmlElement element,
        string propertyName,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        => element.TryGetStringEnumArrayFromAttribute<GraphContainer>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
