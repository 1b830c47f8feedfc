/*
 * Builds AddEdgeDeviceResponseMessage objects from XML elements through extension methods on
 * XmlElement. Each method uses "ns" when no prefix is given, and when no namespace manager is
 * given it gets one from DefaultNamespaceManager for "ns" and urn:ieee:std:2030.5:ns. The first
 * overload calls the message constructor on the element itself. The other four hand a property
 * name, the resolved prefix and manager, and that first overload to shared helpers that return one
 * object or a list, in plain or Try form.
 */
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

using System.Net.Http;
using System.Text.Json;
using System.Xml;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Messaging;

public static class AddEdgeDeviceResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddEdgeDeviceResponseMessage GetAddEdgeDeviceResponseMessageFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
      // The element passed in must already be the message element, because no child lookup happens
      // here.
      return new AddEdgeDeviceResponseMessage(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddEdgeDeviceResponseMessage GetAddEdgeDeviceResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // propertyName selects what to read. The helper gets the single-element overload as its
        // reader, so the defaults resolved here are the ones that reader receives.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddEdgeDeviceResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddEdgeDeviceResponseMessage TryGetAddEdgeDeviceResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Takes the same reader and defaults as the plain form, and calls TryGetObjectFromElement
        // instead of GetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddEdgeDeviceResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddEdgeDeviceResponseMessage> GetAddEdgeDeviceResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Returns an IReadOnlyList built by applying the single-element reader to what the helper
        // finds under propertyName.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddEdgeDeviceResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddEdgeDeviceResponseMessage> TryGetAddEdgeDeviceResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddEdgeDeviceResponseMessageFromElement);
    }
}
