/*
 * Turns XML into AddSelmelixNotificationMessage instances through extension methods on XmlElement,
 * with the same set of overloads as the JSON serializer. Each overload first settles its prefix
 * and namespace manager. It then either calls the internal XML constructor directly or passes
 * both, along with the single-element reader, to a helper in Torrinix.Text.Json that finds the
 * named child or children.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

/// <summary>
/// Reads AddSelmelixNotificationMessage values from XML, defaulting to the "ns" prefix bound to the
/// IEEE 2030.5 namespace.
/// </summary>
public static class AddSelmelixNotificationMessageXmlSerializer
{
    /// <summary>
    /// The prefix and the manager default separately. A caller who passes defaultPrefix "x" but no
    /// manager still gets a manager that binds only "ns" to the namespace, not "x".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage GetAddSelmelixNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new AddSelmelixNotificationMessage(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage GetAddSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Goes through TryGetObjectFromElement instead of GetObjectFromElement, so that helper decides
    /// what happens when the named child is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage TryGetAddSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixNotificationMessageFromElement);

    /// <summary>
    /// The array forms settle the prefix and manager once here, before the helper sees any element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixNotificationMessage> GetAddSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixNotificationMessage> TryGetAddSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixNotificationMessageFromElement);
}
