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
/// Static XML readers for ControlStatusCallbackNotificationMessage, with the same "ns" prefix and
/// 2030.5 namespace defaults as the other message serializers.
/// </summary>
public static class ControlStatusCallbackNotificationMessageXmlSerializer
{
  #region XmlObject

  /// <summary>
  /// Deserializes a <see cref="ControlStatusCallbackNotificationMessage"/> from <paramref name="xmlElement"/>.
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
  /// The address of a <see cref="ControlStatusCallbackNotificationMessage"/> instance deserialized
  /// from the <paramref name="xmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage GetControlStatusCallbackNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // A null prefix becomes "ns" and a null manager maps "ns" to the 2030.5 URN. Keep both the
    // same string so prefix-built names resolve.
    return new ControlStatusCallbackNotificationMessage(xmlElement
      , defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  } // end of GetControlStatusCallbackNotificationMessageFromElement

  /// <summary>
  /// Deserializes a single <see cref="ControlStatusCallbackNotificationMessage"/> nested in a child element.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="ControlStatusCallbackNotificationMessage"/> was nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackNotificationMessage"/> instance deserialized from the child element.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage GetControlStatusCallbackNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The prefix-and-manager overload is passed as the element reader, so nested notifications
    // parse the same way as top-level ones.
    return xmlElement.GetObjectFromElement<ControlStatusCallbackNotificationMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackNotificationMessageFromElement);
  } // end of GetControlStatusCallbackNotificationMessageFromElement

  /// <summary>
  /// Tries to deserialize a single <see cref="ControlStatusCallbackNotificationMessage"/> nested in a child element
  /// of the <see cref="XmlElement"/> <paramref name="xmlElement"/>.
  /// </summary>
  /// <remarks>
  /// This method is similar to <see cref="GetControlStatusCallbackNotificationMessageFromElement(XmlElement,string,string,XmlNamespaceManager)"/>,
  /// however no exception is thrown when no such element exists.
  /// </remarks>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="ControlStatusCallbackNotificationMessage"/> instance is nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackNotificationMessage"/> instance deserialized from
  /// the child element or <see langword="null" /> if no such instance could be located.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackNotificationMessage? TryGetControlStatusCallbackNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Returns null instead of throwing when the named child element is missing.
    return xmlElement.TryGetObjectFromElement<ControlStatusCallbackNotificationMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackNotificationMessageFromElement);
  } // end of TryGetControlStatusCallbackNotificationMessageFromElement

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="ControlStatusCallbackNotificationMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackNotificationMessage> GetControlStatusCallbackNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // One namespace manager is created and shared by every item read.
    return xmlElement.GetObjectArrayFromElement<ControlStatusCallbackNotificationMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackNotificationMessageFromElement);
  } // end of GetControlStatusCallbackNotificationMessageArrayFromElement

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// or <see langword="null" /> if that child element is not present.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="ControlStatusCallbackNotificationMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="ControlStatusCallbackNotificationMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/> or <see langword="null" /> if the child element is missing.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackNotificationMessage>? TryGetControlStatusCallbackNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Null signals that the child element is absent, while an empty list means it is present but
    // has no items.
    return xmlElement.TryGetObjectArrayFromElement<ControlStatusCallbackNotificationMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackNotificationMessageFromElement);
  } // end of TryGetControlStatusCallbackNotificationMessageArrayFromElement

  #endregion
  #region Xml attributes

  #endregion
} // end of class ControlStatusCallbackNotificationMessageXmlSerializer
#endregion
