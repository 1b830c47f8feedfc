using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="AddHesAppInstallationRequestMessage"/>.
/// </summary>
public static class AddHesAppInstallationRequestMessageXmlSerializer
{
  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage GetAddHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="AddHesAppInstallationRequestMessage"/> from
  /// the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage GetAddHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationRequestMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> 
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationRequestMessage? TryGetAddHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationRequestMessageFromElement);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/> collection 
  /// from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationRequestMessage?>? GetAddHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationRequestMessageFromElement);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationRequestMessage"/>
  /// collection from the specified <paramref name="xmlElement">XML element</paramref>.
  /// </summary>
  /// <param name="xmlElement">XML element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationRequestMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationRequestMessage?>? TryGetAddHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesAppInstallationRequestMessageFromElement);
}
