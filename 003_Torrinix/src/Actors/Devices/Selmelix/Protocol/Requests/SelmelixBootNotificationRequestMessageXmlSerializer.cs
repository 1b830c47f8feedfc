/*
 * Builds SelmelixBootNotificationRequestMessage instances from XML through public extension
 * methods over its internal XmlElement constructor. Each method first fills in a missing namespace
 * manager, built from the element with prefix "ns" and the message namespace, and a missing prefix
 * with "ns". The first overload constructs the message directly. The others pass that overload as
 * a method group to shared helpers that locate a named child element or a list of them, so every
 * found element goes through the same construction path.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// XML Serialization for <see cref="SelmelixBootNotificationRequestMessage"/>
/// </summary>
public static class SelmelixBootNotificationRequestMessageXmlSerializer
{
    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage GetSelmelixBootNotificationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A manager supplied by the caller is kept unchanged, so when no defaultPrefix is given it
        // is used together with "ns".
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The constructor reads the boot request from the child named "request" and passes the
        // element, prefix and manager on to the base constructor.
        return new SelmelixBootNotificationRequestMessage(xmlElement, defaultPrefix, nsmgr);
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage GetSelmelixBootNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The method group binds to the overload without propertyName, so the child found under
        // propertyName is built with the prefix and manager resolved here.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixBootNotificationRequestMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationRequestMessage? TryGetSelmelixBootNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // The nullable return leaves room for the helper to yield null when the named child is
        // missing.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixBootNotificationRequestMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationRequestMessage> GetSelmelixBootNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // Each matching child becomes one message through the first overload, with this call's
        // prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixBootNotificationRequestMessageFromElement);
    }

    /// <inheritdoc cref="SelmelixBootNotificationRequestMessage" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationRequestMessage> TryGetSelmelixBootNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        defaultPrefix ??= "ns";
        // This uses the same per-element reader and defaults as the array method above, routed
        // through the Try array helper.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixBootNotificationRequestMessageFromElement);
    }
    
}
