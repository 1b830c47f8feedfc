/*
 * Gives XmlElement extension readers for EnergyStorageSystem. Each public method resolves its own
 * defaults: a null prefix becomes "ns", and a null namespace manager becomes one built from the
 * element with "ns" and the IEEE 2030.5 namespace URI. The resolved values then go straight to the
 * record's XML constructor. For named, optional and array reads, they go instead to a generic
 * helper that calls GetEnergyStorageSystemFromElement on each element it finds.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using Torrinix;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public static class EnergyStorageSystemXmlSerializer
{
    /// <summary>
    /// The fallback manager is always built for "ns", even when the caller passes another prefix.
    /// With defaultPrefix "x" and no manager, lookups use "x" against a manager made for "ns".
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static EnergyStorageSystem GetEnergyStorageSystemFromElement (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new EnergyStorageSystem (xmlElement, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr);

    /// <summary>
    /// The defaults are resolved once here and handed to GetObjectFromElement together with the
    /// factory.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static EnergyStorageSystem GetEnergyStorageSystemFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<EnergyStorageSystem> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetEnergyStorageSystemFromElement);

    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static EnergyStorageSystem? TryGetEnergyStorageSystemFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<EnergyStorageSystem> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetEnergyStorageSystemFromElement);

    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<EnergyStorageSystem> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetEnergyStorageSystemFromElement);

    /// <summary>
    /// Uses the same default handling as the other readers; only the helper differs.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<EnergyStorageSystem> TryGetEnergyStorageSystemArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<EnergyStorageSystem> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr is null ? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns") : nsmgr, GetEnergyStorageSystemFromElement);

}
