/*
 * Turns XML into RemoveGroupRequestMessage instances through extension methods on XmlElement.
 * Unless the caller supplies them, the prefix defaults to "ns" and the namespace manager to one
 * that binds "ns" to urn:ieee:std:2030.5:ns. The single-element overload calls the internal XML
 * constructor. The others pass the settled prefix and manager, together with that reader, to
 * Torrinix.Text.Json helpers that find a named child or a list of them.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

public static class RemoveGroupRequestMessageXmlSerializer
{
    /// <summary>
    /// The settled prefix applies only to the outer message, because the constructor looks up the
    /// nested "request" child with an empty prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage GetRemoveGroupRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new RemoveGroupRequestMessage(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage GetRemoveGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetRemoveGroupRequestMessageFromElement);

    /// <summary>
    /// Delegates to TryGetObjectFromElement instead, so that helper decides what happens when the
    /// named child is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupRequestMessage TryGetRemoveGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetRemoveGroupRequestMessageFromElement);

    /// <summary>
    /// Settles the prefix and manager once here, before the helper visits any matching element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupRequestMessage> GetRemoveGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetRemoveGroupRequestMessageFromElement);

    /// <summary>
    /// Array counterpart of the Try overload, delegating to TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupRequestMessage> TryGetRemoveGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetRemoveGroupRequestMessageFromElement);
}
