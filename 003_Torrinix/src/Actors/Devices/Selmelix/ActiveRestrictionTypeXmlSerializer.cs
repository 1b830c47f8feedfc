/*
 * XML counterparts of the JSON readers for ActiveRestrictionType. Each method settles a prefix and
 * a namespace manager, then builds the object through its XmlElement constructor or through a
 * shared helper that finds named children. When the caller leaves both out, the prefix becomes
 * "ns" and a manager is made that binds "ns" to "urn:ieee:std:2030.5:ns", so lookups match
 * elements in that namespace.
 */
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class ActiveRestrictionTypeXmlSerializer
{
    /// <summary>
    /// The two ?? defaults are settled separately: a caller who passes only nsmgr still gets "ns"
    /// as the prefix, so that manager must bind "ns" for child lookups to resolve.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType GetActiveRestrictionTypeFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null!,
        XmlNamespaceManager nsmgr = null!)
            => new ActiveRestrictionType(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Passes the GetActiveRestrictionTypeFromElement method group as the factory, so the helper
    /// builds each found child with the same reader that the element-only overload uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType GetActiveRestrictionTypeFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null!,
        XmlNamespaceManager nsmgr = null!)
            => xmlElement.GetObjectFromElement<ActiveRestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveRestrictionTypeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType? TryGetActiveRestrictionTypeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.TryGetObjectFromElement<ActiveRestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveRestrictionTypeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveRestrictionType> GetActiveRestrictionTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.GetObjectArrayFromElement<ActiveRestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveRestrictionTypeFromElement);

    /// <summary>
    /// Unlike the non-Try list reader, the return type allows null, so callers must check before
    /// iterating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveRestrictionType>? TryGetActiveRestrictionTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        => xmlElement.TryGetObjectArrayFromElement<ActiveRestrictionType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveRestrictionTypeFromElement);
}
