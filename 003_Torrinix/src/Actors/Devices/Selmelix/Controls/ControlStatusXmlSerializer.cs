/*
 * Extension methods on XmlElement that build ControlStatus values, either singly or as lists, from
 * an element or from a named child element. When no prefix is given, each overload uses "ns". When
 * no namespace manager is given, each overload creates one from the element with
 * DefaultNamespaceManager("ns"). It applies these defaults before calling the internal XML
 * constructor or a generic helper. The Try variants are declared to return null where the Get
 * variants return a value.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class ControlStatusXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus GetControlStatusFromElement (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // For example, a call with neither argument becomes new ControlStatus(xmlElement, "ns",
        // xmlElement.DefaultNamespaceManager("ns")).
        return new ControlStatus(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus GetControlStatusFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved once here. The converter passed along therefore receives a
        // non-null prefix and manager and does not create another manager for each child.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetControlStatusFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus? TryGetControlStatusFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetControlStatusFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlStatus> GetControlStatusArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetControlStatusFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlStatus>? TryGetControlStatusArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetControlStatusFromElement);
    }
}
