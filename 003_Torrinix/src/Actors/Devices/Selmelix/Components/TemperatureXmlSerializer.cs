/*
 * Builds Temperature records from XmlElement nodes. Every method first fills in defaults: a null
 * prefix becomes "ns", and a null namespace manager is replaced by one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The single-element overload
 * then calls Temperature's XML constructor. The named, optional and array overloads hand the
 * resolved prefix and manager to a generic object helper, together with GetTemperatureFromElement
 * as the factory.
 */
using System.Xml;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using static System.Xml.XmlSerializationExtensions;
using static System.Xml.Serialization.XmlElementExtensions;


namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class TemperatureXmlSerializer
{
    /// <summary>
    /// Example: called with only an element, this builds new Temperature(element, "ns", manager),
    /// where the manager binds "ns" to the 2030.5 URN. A manager the caller supplies is used as is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature GetTemperatureFromElement(this XmlElement xmlElement, 
        string?                   defaultPrefix = default, 
        XmlNamespaceManager?      nsmgr = default)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// The defaults are resolved here, before the helper runs, so GetObjectFromElement always
    /// receives a non-null prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature GetTemperatureFromElement(this XmlElement xmlElement, 
        string                    propertyName,
        string?                   defaultPrefix = default, 
        XmlNamespaceManager?      nsmgr = default)
    => xmlElement.GetObjectFromElement<Temperature>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTemperatureFromElement);


    /// <summary>
    /// This is the nullable variant of the named reader. It uses the same defaults and the same
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature? TryGetTemperatureFromElement(this XmlElement xmlElement, 
        string                    propertyName,
        string?                   defaultPrefix = default, 
        XmlNamespaceManager?      nsmgr = default)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTemperatureFromElement);


    /// <summary>
    /// Builds a list of Temperature records through the array helper, using the factory for each
    /// one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Temperature> GetTemperatureArrayFromElement(this XmlElement xmlElement, 
        string                    propertyName,
        string?                   defaultPrefix = default, 
        XmlNamespaceManager?      nsmgr = default)
    => xmlElement.GetObjectArrayFromElement<Temperature>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTemperatureFromElement);


    /// <summary>
    /// The Try array variant still returns a non-nullable IReadOnlyList. The defaults are applied
    /// exactly as in the other overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Temperature> TryGetTemperatureArrayFromElement(this XmlElement xmlElement,
        string                    propertyName,
        string?                   defaultPrefix = default,
        XmlNamespaceManager?      nsmgr = default)
    => xmlElement.TryGetObjectArrayFromElement<Temperature>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTemperatureFromElement);
}
