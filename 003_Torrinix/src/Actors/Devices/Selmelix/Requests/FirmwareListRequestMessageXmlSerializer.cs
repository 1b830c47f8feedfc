using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Options;
using Torrinix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Actors;
using Torrinix.Text;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

#region Xml serialization

/// <summary>
/// XML readers for FirmwareListRequestMessage, defaulting to the prefix "ns" for the 2030.5
/// namespace.
/// </summary>
public static class FirmwareListRequestMessageXmlSerializer
{
  #region XmlObject

  /// <summary>
  /// Deserializes a <see cref="FirmwareListRequestMessage"/> from <paramref name="xmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// The address of a <see cref="FirmwareListRequestMessage"/> instance deserialized
  /// from the <paramref name="xmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage GetFirmwareListRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // A null prefix becomes "ns" and a null manager maps "ns" to the 2030.5 URN. The two strings
    // must stay equal.
    return new FirmwareListRequestMessage(xmlElement
      , defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  } // end of GetFirmwareListRequestMessageFromElement

  /// <summary>
  /// Deserializes a single <see cref="FirmwareListRequestMessage"/> nested in a child element.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="FirmwareListRequestMessage"/> was nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="FirmwareListRequestMessage"/> instance deserialized from the child element.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage GetFirmwareListRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Nested elements are read with the same reader, prefix and manager as a top-level element.
    return xmlElement.GetObjectFromElement<FirmwareListRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestMessageFromElement);
  } // end of GetFirmwareListRequestMessageFromElement

  /// <summary>
  /// Tries to deserialize a single <see cref="FirmwareListRequestMessage"/> nested in a child element
  /// of the <see cref="XmlElement"/> <paramref name="xmlElement"/>.
  /// </summary>
  /// <remarks>
  /// This method is similar to <see cref="GetFirmwareListRequestMessageFromElement(XmlElement,string,string,XmlNamespaceManager)"/>,
  /// however no exception is thrown when no such element exists.
  /// </remarks>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="FirmwareListRequestMessage"/> instance is nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="FirmwareListRequestMessage"/> instance deserialized from
  /// the child element or <see langword="null" /> if no such instance could be located.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareListRequestMessage? TryGetFirmwareListRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Null instead of an exception when the child element is missing.
    return xmlElement.TryGetObjectFromElement<FirmwareListRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestMessageFromElement);
  } // end of TryGetFirmwareListRequestMessageFromElement

  /// <summary>
  /// Deserializes an array of <see cref="FirmwareListRequestMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="FirmwareListRequestMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="FirmwareListRequestMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareListRequestMessage> GetFirmwareListRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Builds one namespace manager and shares it across all items.
    return xmlElement.GetObjectArrayFromElement<FirmwareListRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestMessageFromElement);
  } // end of GetFirmwareListRequestMessageArrayFromElement

  /// <summary>
  /// Deserializes an array of <see cref="FirmwareListRequestMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// or <see langword="null" /> if that child element is not present.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="FirmwareListRequestMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="FirmwareListRequestMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/> or <see langword="null" /> if the child element is missing.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareListRequestMessage>? TryGetFirmwareListRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Null when the child element is absent, as opposed to an empty list.
    return xmlElement.TryGetObjectArrayFromElement<FirmwareListRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListRequestMessageFromElement);
  } // end of TryGetFirmwareListRequestMessageArrayFromElement

  #endregion
  #region Xml attributes

  #endregion
} // end of class FirmwareListRequestMessageXmlSerializer
#endregion
