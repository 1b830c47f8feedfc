using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// A class that provides functionality to serialize/deserialize instances of the <see cref="SyncUserSelmelixProfileNotificationMessage"/> type from XML
/// </summary>
public static class SyncUserSelmelixProfileNotificationMessageXmlSerializer
{
  /// <summary>
  /// Creates an instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/> from the provided <paramref name="xmlElement"/>
  /// </summary>
  /// <param name="xmlElement">An <see cref="XmlElement"/> conforming to the appropriate schema representing the serialized form of a <see cref="SyncUserSelmelixProfileNotificationMessage"/></param>
  /// <param name="defaultPrefix">The default prefix to use when generating qualified xml keys for elements and attributes without a prefix</param>
  /// <param name="nsmgr"></param>
  /// <returns>A newly constructed instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/>.</returns>
  /// <exception cref="XmlException"> if the must understand value is true and cannot be understood</exception>.
  /// <exception cref="ArgumentNullException"> if <paramref name="xmlElement"/> is null.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SyncUserSelmelixProfileNotificationMessage GetSyncUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Returns an object deserialized from the <paramref name="propertyName"/> element child of the <paramref name="xmlElement"/>
  /// </summary>
  /// <param name="xmlElement">The parent <see cref="XmlElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="XmlElement"/> child to use to deserialize an instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/></param>
  /// <param name="defaultPrefix">The default prefix to use when generating qualified xml keys for elements and attributes without a prefix</param>
  /// <param name="nsmgr"></param>
  /// <exception cref="XmlException">The <paramref name="xmlElement"/> does not contain a <paramref name="propertyName"/> child element or it is malformed</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SyncUserSelmelixProfileNotificationMessage GetSyncUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileNotificationMessageFromElement);

  /// <summary>
  /// Returns an object deserialized from the <paramref name="propertyName"/> element child of the <paramref name="xmlElement"/>, if it exists, otherwise returns <see langword="null"/>.
  /// </summary>
  /// <param name="xmlElement">The parent <see cref="XmlElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="XmlElement"/> child to use to deserialize an instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/></param>
  /// <param name="defaultPrefix">The default prefix to use when generating qualified xml keys for elements and attributes without a prefix</param>
  /// <param name="nsmgr"></param>
  /// <exception cref="XmlException">the <paramref name="propertyName"/> child element is malformed</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SyncUserSelmelixProfileNotificationMessage? TryGetSyncUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileNotificationMessageFromElement);

  /// <summary>
  /// Returns a read only array of <see cref="SyncUserSelmelixProfileNotificationMessage"/> as found in the <paramref name="propertyName"/> lost element child of the <paramref name="xmlElement"/>
  /// </summary>
  /// <param name="xmlElement">The parent <see cref="XmlElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="XmlElement"/> child to use to deserialize an instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/></param>
  /// <param name="defaultPrefix">The default prefix to use when generating qualified xml keys for elements and attributes without a prefix</param>
  /// <param name="nsmgr"></param>
  /// <exception cref="XmlException">the <paramref name="propertyName"/> child element is malformed</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SyncUserSelmelixProfileNotificationMessage> GetSyncUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileNotificationMessageFromElement);

  /// <summary>
  /// Returns a read only array of <see cref="SyncUserSelmelixProfileNotificationMessage"/> as found in the <paramref name="propertyName"/> lost element child of the <paramref name="xmlElement"/>
  /// </summary>
  /// <param name="xmlElement">The parent <see cref="XmlElement"/> to search for the <paramref name="propertyName"/> child</param>
  /// <param name="propertyName">The name of the <see cref="XmlElement"/> child to use to deserialize an instance of <see cref="SyncUserSelmelixProfileNotificationMessage"/></param>
  /// <param name="defaultPrefix">The default prefix to use when generating qualified xml keys for elements and attributes without a prefix</param>
  /// <param name="nsmgr"></param>
  /// <exception cref="XmlException">the <paramref name="propertyName"/> child element is malformed</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SyncUserSelmelixProfileNotificationMessage> TryGetSyncUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
    xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileNotificationMessageFromElement);
}
