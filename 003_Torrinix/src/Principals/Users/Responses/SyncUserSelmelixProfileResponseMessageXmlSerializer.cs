/*
 * Turns XML elements into SyncUserSelmelixProfileResponseMessage instances, either singly, under a
 * named child property, or as lists. Every overload resolves the prefix and namespace manager
 * before delegating. The property and array forms pass the single-element reader as a static
 * converter to shared helpers, whose callback parameters receive a prefix and manager. The Try
 * forms are declared nullable, so callers must check their results.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Responses;

/// <summary>
/// XML readers for SyncUserSelmelixProfileResponseMessage. A null prefix becomes "ns", and a null
/// namespace manager becomes the element's DefaultNamespaceManager, so callers may leave both out.
/// </summary>
public static class SyncUserSelmelixProfileResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage GetSyncUserSelmelixProfileResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A caller passing prefix "p" gets "p" and one passing null gets "ns", so the constructor
        // always receives a non-null prefix and manager.
        return new SyncUserSelmelixProfileResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage GetSyncUserSelmelixProfileResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The lambda's prefix parameter is typed nullable, but the single-element reader it calls
        // repeats the "ns" fallback, so a null arriving there is still covered.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetSyncUserSelmelixProfileResponseMessageFromElement(defaultPrefix, nsmgr));

    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponseMessage? TryGetSyncUserSelmelixProfileResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Nullable counterpart of the property reader.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetSyncUserSelmelixProfileResponseMessageFromElement(defaultPrefix, nsmgr));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponseMessage> GetSyncUserSelmelixProfileResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Items under propertyName are each passed to the single-element reader.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetSyncUserSelmelixProfileResponseMessageFromElement(defaultPrefix, nsmgr));

    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponseMessage>? TryGetSyncUserSelmelixProfileResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Nullable list form, so callers must handle a null result.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetSyncUserSelmelixProfileResponseMessageFromElement(defaultPrefix, nsmgr));

    }
}
