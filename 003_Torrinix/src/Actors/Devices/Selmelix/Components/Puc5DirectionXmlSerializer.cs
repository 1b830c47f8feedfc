/*
 * Reads Puc5Direction values from XmlElement nodes, taken either from child elements or from
 * attributes. Each method forwards to a generic string-enum helper brought in by the static
 * imports of XmlElementExtensions or XmlAttributeExtensions, with Puc5Direction as the type. Every
 * overload that takes a prefix replaces a null prefix with "ns" before forwarding, so the helper
 * never receives a null prefix. The namespace manager and the property name are passed on
 * unchanged. The Get and Try pairs share the same arguments and differ in their return types: a
 * plain value, a nullable value, or a read-only list.
 */
using System.Xml;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.Serialization.XmlAttributeExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class Puc5DirectionXmlSerializer
{
    /// <summary>
    /// Passes no name, prefix or namespace manager, so the choice of what to read is left entirely
    /// to the helper's own overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction GetPuc5DirectionFromElement(this XmlElement element)
    => element.GetStringEnumFromElement<Puc5Direction>();

    /// <summary>
    /// Example: with propertyName "direction" and a null defaultPrefix, the helper is called with
    /// ("direction", "ns", nsmgr). A prefix such as "p" would be passed through as "p".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction GetPuc5DirectionFromElement(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.GetStringEnumFromElement<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Takes the same arguments as the Get overload above, but returns Puc5Direction?, so a null
    /// can come back instead of a plain value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction? TryGetPuc5DirectionFromElement(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.TryGetStringEnumFromElement<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Element-based array reader. It applies the same "ns" substitution and returns the helper's
    /// IReadOnlyList unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> GetPuc5DirectionArrayFromElement(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.GetStringEnumArrayFromElement<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);
    
    /// <summary>
    /// This Try variant still returns a non-nullable list type. The contents the helper hands back
    /// are returned unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> TryGetPuc5DirectionArrayFromElement(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.TryGetStringEnumArrayFromElement<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);

    // XmlAttribute version


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction GetPuc5DirectionFromAttribute(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.GetStringEnumFromAttribute<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute counterpart of TryGetPuc5DirectionFromElement. It applies the same null-prefix
    /// substitution before forwarding.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc5Direction? TryGetPuc5DirectionFromAttribute(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.TryGetStringEnumFromAttribute<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Reads several Puc5Direction values through the attribute-array helper rather than from child
    /// elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> GetPuc5DirectionArrayFromAttribute(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.GetStringEnumArrayFromAttribute<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);
    
    /// <summary>
    /// This is the last of the attribute variants. Its signature and prefix handling are identical
    /// to the element-based TryGet array method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc5Direction> TryGetPuc5DirectionArrayFromAttribute(this XmlElement element, 
        string                    propertyName,
        string                    defaultPrefix,
        XmlNamespaceManager       nsmgr)
    => element.TryGetStringEnumArrayFromAttribute<Puc5Direction>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
