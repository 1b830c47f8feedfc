using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="AddHesAppInstallationNotificationMessage"/>.
/// </summary>
public static class AddHesAppInstallationNotificationMessageXmlSerializer
{
  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="AddHesAppInstallationNotificationMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationNotificationMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> 
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage? TryGetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationNotificationMessageFromElement);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> collection 
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationNotificationMessage?>? GetAddHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationNotificationMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/>
  /// collection from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationNotificationMessage?>? TryGetAddHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationNotificationMessageFromElement);
}
