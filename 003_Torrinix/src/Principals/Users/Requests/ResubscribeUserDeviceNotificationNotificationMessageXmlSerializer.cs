using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Messaging;

#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable IDE0270 // Use coalesce expression
#pragma warning disable CS1591 // Suppress warnings about missing XML comments

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Xml Serialization Tools (Responsible for serializing and de-serializing Xml Elements)
/// </summary>
public static class ResubscribeUserDeviceNotificationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Parses ResubscribeUserDeviceNotificationNotificationMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element to deserialize</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized ResubscribeUserDeviceNotificationNotificationMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    /// <exception cref="ArgumentException">xmlElement is not named ResubscribeUserDeviceNotificationNotificationMessage</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResubscribeUserDeviceNotificationNotificationMessage
        GetResubscribeUserDeviceNotificationNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        new(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Parses ResubscribeUserDeviceNotificationNotificationMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element containing the ResubscribeUserDeviceNotificationNotificationMessage</param>
    /// <param name="propertyName">The Xml Element name associated with the ResubscribeUserDeviceNotificationNotificationMessage</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized ResubscribeUserDeviceNotificationNotificationMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    /// <exception cref="ArgumentException">xmlElement has no child element of propertyName</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResubscribeUserDeviceNotificationNotificationMessage
        GetResubscribeUserDeviceNotificationNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr: nsmgr ??
                   xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetResubscribeUserDeviceNotificationNotificationMessageFromElement);

    /// <summary>
    /// Tries to parse ResubscribeUserDeviceNotificationNotificationMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element containing the ResubscribeUserDeviceNotificationNotificationMessage</param>
    /// <param name="propertyName">The Xml Element name associated with the ResubscribeUserDeviceNotificationNotificationMessage</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized ResubscribeUserDeviceNotificationNotificationMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResubscribeUserDeviceNotificationNotificationMessage?
        TryGetResubscribeUserDeviceNotificationNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr: nsmgr ??
                   xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetResubscribeUserDeviceNotificationNotificationMessageFromElement);

    /// <summary>
    /// Reads every child element named propertyName and converts each with the single-element
    /// parser. When no namespace manager is given, one is built from the default prefix and
    /// identifier, so the same lookup rules apply as for a single message. The list is read-only to
    /// callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResubscribeUserDeviceNotificationNotificationMessage>
        GetResubscribeUserDeviceNotificationNotificationMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr: nsmgr ??
                   xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetResubscribeUserDeviceNotificationNotificationMessageFromElement);

    /// <summary>
    /// Same as the array reader above, but the result is nullable and uses the try variant of the
    /// shared helper, so callers should check for null rather than expect an exception when the
    /// property is absent. Each item is still built by the single-element parser, so a malformed
    /// item is handled the way that parser handles it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResubscribeUserDeviceNotificationNotificationMessage>?
        TryGetResubscribeUserDeviceNotificationNotificationMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr: nsmgr ??
                   xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetResubscribeUserDeviceNotificationNotificationMessageFromElement);
}
