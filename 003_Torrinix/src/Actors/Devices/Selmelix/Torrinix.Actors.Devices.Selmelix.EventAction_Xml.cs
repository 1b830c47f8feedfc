using System.Xml;
using System.Xml.Serialization;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using static System.Xml.XmlSerializationExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML read helpers for EventAction. When no prefix or namespace manager is passed, they fall back
/// to prefix "ns" bound to the IEEE 2030.5 namespace. That means child lookups only match elements
/// in that namespace, and a caller-supplied manager must bind the chosen prefix itself. Every
/// overload funnels through GetEventActionFromElement, so nested and array reads use the same
/// prefix and manager as the parent. Get versus TryGet only selects which shared extension is
/// called for a missing child. Changing the default prefix here without changing the namespace
/// manager default would make every lookup miss.
/// </summary>
public static class EventActionXmlSerializer {

     /// <summary>
     /// Safely read the content of <see cref="EventAction"/> from xml element.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction GetEventActionFromElement(this System.Xml.XmlElement xmlElement,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
           => new EventAction(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
     /// <summary>
     /// Safely read content of the first <paramref name="propertyName"/> child element as <see cref="EventAction"/>.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction GetEventActionFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.GetObjectFromElement<EventAction>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventActionFromElement);
     /// <summary>
     /// Safely read content of the first <paramref name="propertyName"/> child element as <see cref="EventAction"/>.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction TryGetEventActionFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.TryGetObjectFromElement<EventAction>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventActionFromElement);
     /// <summary>
     /// Safely read content of the all <paramref name="propertyName"/> child elements as <see cref="EventAction"/>.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EventAction> GetEventActionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.GetObjectArrayFromElement<EventAction>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventActionFromElement);
     /// <summary>
     /// Safely read content of the all <paramref name="propertyName"/> child elements as <see cref="EventAction"/>.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EventAction> TryGetEventActionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
          => xmlElement.TryGetObjectArrayFromElement<EventAction>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEventActionFromElement);

}
