/*
 * Reads UserGrainResetRequestMessage instances from XML, either from the element itself, from a
 * named child property, or as lists. Each overload replaces a missing prefix with "ns" and a
 * missing namespace manager with the element's DefaultNamespaceManager. Each then reaches the
 * message's internal XML constructor. The property and array forms pass the single-element reader
 * to the shared GetObjectFromElement-style helpers as a converter, and the Try forms return
 * nullable results.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users.Requests;

public static class UserGrainResetRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage GetUserGrainResetRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are passed on unchanged, so the nested request and the
        // base fields are read with the same pair.
        return new UserGrainResetRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage GetUserGrainResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The lambda is static and captures nothing; it gets the prefix and manager as parameters
        // and forwards them to the single-element reader.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetUserGrainResetRequestMessageFromElement(defaultPrefix, nsmgr));

    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage? TryGetUserGrainResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Same as the property reader but declared nullable, so callers must check for null.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetUserGrainResetRequestMessageFromElement(defaultPrefix, nsmgr));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserGrainResetRequestMessage> GetUserGrainResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Items under propertyName are each converted with the single-element reader.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetUserGrainResetRequestMessageFromElement(defaultPrefix, nsmgr));

    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserGrainResetRequestMessage>? TryGetUserGrainResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Nullable counterpart of the array reader, so callers must handle a null list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            static (XmlElement element, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetUserGrainResetRequestMessageFromElement(defaultPrefix, nsmgr));

    }
}
