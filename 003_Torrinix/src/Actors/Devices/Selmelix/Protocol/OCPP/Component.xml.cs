/*
 * Extension methods on XmlElement build Component records from XML. Each one turns a null prefix
 * into "ns" and a null manager into one made by DefaultNamespaceManager from "ns" and
 * urn:ieee:std:2030.5:ns. It then either calls the XML constructor or hands the element, a
 * property name and the single-element overload to a shared helper for one object, an optional
 * object or an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class ComponentXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component GetComponentFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        new Component(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component GetComponentFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetComponentFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Component TryGetComponentFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetComponentFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Component> GetComponentArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetComponentFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Component> TryGetComponentArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetComponentFromElement);
}
