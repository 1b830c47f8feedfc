/*
 * XmlElement extension methods that build HeartbeatRequestMessage objects from XML. When the
 * caller passes no prefix or namespace manager, each method substitutes the prefix "ns" and a
 * manager from DefaultNamespaceManager. That manager binds "ns" to the same namespace URI that
 * ToXmlAsync writes. The overloads that take a property name pass the element-level method as the
 * factory to the shared GetObject and GetObjectArray helpers.
 */
using System.Xml;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class HeartbeatRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Example: a call with no optional arguments constructs the message with prefix "ns" and a
        // fresh manager. Supplying both arguments skips the defaults, which lets callers reuse one
        // manager across calls.
        return new HeartbeatRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved here, before the helper runs, so the factory receives the
        // already-resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage? TryGetHeartbeatRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage>? TryGetHeartbeatRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This uses the same default resolution as the other overloads, and callers must check the
        // nullable return.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHeartbeatRequestMessageFromElement);
    }
}
