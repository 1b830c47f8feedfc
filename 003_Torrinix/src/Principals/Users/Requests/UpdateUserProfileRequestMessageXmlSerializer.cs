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
public static class UpdateUserProfileRequestMessageXmlSerializer
{
    /// <summary>
    /// Parses UpdateUserProfileRequestMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element to deserialize</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    /// <exception cref="ArgumentException">xmlElement is not named UpdateUserProfileRequestMessage</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage
        GetUpdateUserProfileRequestMessageFromElement
        (
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        new(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Parses UpdateUserProfileRequestMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element containing the UpdateUserProfileRequestMessage</param>
    /// <param name="propertyName">The Xml Element name associated with the UpdateUserProfileRequestMessage</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    /// <exception cref="ArgumentException">xmlElement has no child element of propertyName</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage
        GetUpdateUserProfileRequestMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetUpdateUserProfileRequestMessageFromElement);

    /// <summary>
    /// Tries to parse UpdateUserProfileRequestMessage from Xml Element.
    /// </summary>
    /// <param name="xmlElement">The Xml Element containing the UpdateUserProfileRequestMessage</param>
    /// <param name="propertyName">The Xml Element name associated with the UpdateUserProfileRequestMessage</param>
    /// <param name="defaultPrefix">The Xml Namespace Prefix (if an nsmgr is not provided)</param>
    /// <param name="nsmgr">The Xml Namespace Manager</param>
    /// <returns>The deserialized UpdateUserProfileRequestMessage</returns>
    /// <exception cref="ArgumentNullException">xmlElement is null</exception>
    /// <exception cref="ArgumentException">xmlElement is not named propertyName</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserProfileRequestMessage? TryGetUpdateUserProfileRequestMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetUpdateUserProfileRequestMessageFromElement);

    /// <summary>
    /// Reads every child element named propertyName into a read-only list, converting each one with
    /// the single-element parser. If no namespace manager is given, one is built from the default
    /// prefix and identifier, so the prefix used in lookups always resolves to the default
    /// namespace.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserProfileRequestMessage>
        GetUpdateUserProfileRequestMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetUpdateUserProfileRequestMessageFromElement);

    /// <summary>
    /// Nullable form of the array reader. It uses the try variant of the shared helper, so callers
    /// should check for null rather than expect an exception when the property is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserProfileRequestMessage>? TryGetUpdateUserProfileRequestMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetUpdateUserProfileRequestMessageFromElement);
}
