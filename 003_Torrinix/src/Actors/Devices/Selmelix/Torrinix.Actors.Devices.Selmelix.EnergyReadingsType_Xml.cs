using System.Xml;
using System.Xml.Serialization;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using static System.Xml.XmlSerializationExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML read helpers for EnergyReadingsType. When arguments are omitted they default to prefix "ns"
/// and a namespace manager built on this element that maps "ns" to the IEEE 2030.5 namespace. Child
/// "in" and "out" elements are therefore looked up in that namespace. A document using a different
/// prefix still matches, because the lookup goes by namespace URI, but an unqualified "in" or "out"
/// will not be found. A custom nsmgr must bind whatever defaultPrefix is passed. The array and
/// nested overloads pass the resolved prefix and manager on, so one manager serves the whole read.
/// </summary>
public static class EnergyReadingsTypeXmlSerializer {

     /// <summary>
     /// Safely read the content of <see cref="EnergyReadingsType"/> from xml element.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType GetEnergyReadingsTypeFromElement(this System.Xml.XmlElement xmlElement,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
           => new EnergyReadingsType(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
     /// <summary>
     /// Safely read content of the first <paramref name="propertyName"/> child element as <see cref="EnergyReadingsType"/>.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType GetEnergyReadingsTypeFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.GetObjectFromElement<EnergyReadingsType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyReadingsTypeFromElement);
     /// <summary>
     /// Safely read content of the first <paramref name="propertyName"/> child element as <see cref="EnergyReadingsType"/>.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType TryGetEnergyReadingsTypeFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.TryGetObjectFromElement<EnergyReadingsType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyReadingsTypeFromElement);
     /// <summary>
     /// Safely read content of the all <paramref name="propertyName"/> child elements as <see cref="EnergyReadingsType"/>.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EnergyReadingsType> GetEnergyReadingsTypeArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.GetObjectArrayFromElement<EnergyReadingsType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyReadingsTypeFromElement);
     /// <summary>
     /// Safely read content of the all <paramref name="propertyName"/> child elements as <see cref="EnergyReadingsType"/>.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EnergyReadingsType> TryGetEnergyReadingsTypeArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.TryGetObjectArrayFromElement<EnergyReadingsType>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEnergyReadingsTypeFromElement);

}
