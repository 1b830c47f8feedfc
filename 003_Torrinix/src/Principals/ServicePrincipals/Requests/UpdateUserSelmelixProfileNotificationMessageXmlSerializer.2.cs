/*
 * Every reader resolves a null prefix to "ns" and a null manager to DefaultNamespaceManager for
 * the 2030.5 URI, then either constructs the message directly or hands the direct reader to a
 * shared helper. Only the first method calls the internal constructor; the property, Try and array
 * variants reuse it as their item builder.
 */
#nullable disable

namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// These XML readers build UpdateUserSelmelixProfileNotificationMessage from elements in the 2030.5
/// namespace. They follow the same defaults as the add-device readers, so messages read through
/// either path resolve prefixes the same way.
/// </summary>
public static class UpdateUserSelmelixProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// The one place here that constructs the message; the constructor receives the resolved prefix
    /// and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new UpdateUserSelmelixProfileNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The fallback manager binds "ns" whatever defaultPrefix holds, so a caller who supplies
    /// another prefix also supplies a matching manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Differs from the reader above only in its helper and its nullable result type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage? TryGetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Each array item goes through the same single-element reader with one shared prefix and
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// The nullable array result comes from TryGetObjectArrayFromElement; every item is still built
    /// by the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage>? TryGetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

}
