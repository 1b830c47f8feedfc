/*
 * Adds XmlElement extension methods that build SelmelixFirmwareStatusNotificationRequest from XML.
 * Each method falls back to the prefix "ns" and to a namespace manager that binds "ns" to
 * urn:ieee:std:2030.5:ns, the namespace ToXmlAsync writes. Property and array lookups go through
 * the generic element helpers, with the single-element overload as the delegate.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Actors.Devices.Selmelix
{
  public static class SelmelixFirmwareStatusNotificationRequestXmlSerializer
  {
    /// <summary>
    /// Passing nothing yields prefix "ns" and a fresh manager built from this element. A caller who
    /// supplies only a prefix other than "ns" gets a manager with no binding for that prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest GetSelmelixFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the named child element and parses it, using the same prefix and manager fallbacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest GetSelmelixFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationRequestFromElement);

    /// <summary>
    /// Try form of the child lookup, returning null as its nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationRequest? TryGetSelmelixFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationRequestFromElement);

    /// <summary>
    /// Reads the named child as a list of requests, each parsed by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequest> GetSelmelixFirmwareStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationRequestFromElement);

    /// <summary>
    /// Try form of the list lookup, with a nullable list as its result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationRequest>? TryGetSelmelixFirmwareStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationRequestFromElement);
  }
}
