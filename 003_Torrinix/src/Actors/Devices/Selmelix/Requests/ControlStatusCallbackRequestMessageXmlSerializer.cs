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
/// Static XML readers for ControlStatusCallbackRequestMessage. Every overload falls back to the
/// prefix "ns" bound to the IEEE 2030.5 namespace when the caller passes no prefix or namespace
/// manager, so element lookups resolve in that namespace by default.
/// </summary>
public static class ControlStatusCallbackRequestMessageXmlSerializer
{
  #region XmlObject

  /// <summary>
  /// Deserializes a <see cref="ControlStatusCallbackRequestMessage"/> from <paramref name="xmlElement"/>.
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
  /// The address of a <see cref="ControlStatusCallbackRequestMessage"/> instance deserialized
  /// from the <paramref name="xmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackRequestMessage GetControlStatusCallbackRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // A null prefix becomes "ns" and a null manager is built from the element with "ns" mapped to
    // the 2030.5 URN. The fallback prefix and the mapped prefix must stay the same string, or
    // qualified names built from the prefix will not resolve.
    return new ControlStatusCallbackRequestMessage(xmlElement
      , defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  } // end of GetControlStatusCallbackRequestMessageFromElement

  /// <summary>
  /// Deserializes a single <see cref="ControlStatusCallbackRequestMessage"/> nested in a child element.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="ControlStatusCallbackRequestMessage"/> was nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackRequestMessage"/> instance deserialized from the child element.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackRequestMessage GetControlStatusCallbackRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Uses the same defaults as the single-element reader. It passes the prefix-and-manager
    // overload as the per-element reader, so nested objects are parsed exactly as top-level ones.
    return xmlElement.GetObjectFromElement<ControlStatusCallbackRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestMessageFromElement);
  } // end of GetControlStatusCallbackRequestMessageFromElement

  /// <summary>
  /// Tries to deserialize a single <see cref="ControlStatusCallbackRequestMessage"/> nested in a child element
  /// of the <see cref="XmlElement"/> <paramref name="xmlElement"/>.
  /// </summary>
  /// <remarks>
  /// This method is similar to <see cref="GetControlStatusCallbackRequestMessageFromElement(XmlElement,string,string,XmlNamespaceManager)"/>,
  /// however no exception is thrown when no such element exists.
  /// </remarks>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the element in which the <see cref="ControlStatusCallbackRequestMessage"/> instance is nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="ControlStatusCallbackRequestMessage"/> instance deserialized from
  /// the child element or <see langword="null" /> if no such instance could be located.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ControlStatusCallbackRequestMessage? TryGetControlStatusCallbackRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Differs from the Get variant only in the helper called. A missing child element yields null
    // here instead of an exception.
    return xmlElement.TryGetObjectFromElement<ControlStatusCallbackRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestMessageFromElement);
  } // end of TryGetControlStatusCallbackRequestMessageFromElement

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackRequestMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="ControlStatusCallbackRequestMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="ControlStatusCallbackRequestMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackRequestMessage> GetControlStatusCallbackRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Each matching child element is read with the same reader and the same namespace manager. One
    // manager is built for the whole list rather than one per item.
    return xmlElement.GetObjectArrayFromElement<ControlStatusCallbackRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestMessageFromElement);
  } // end of GetControlStatusCallbackRequestMessageArrayFromElement

  /// <summary>
  /// Deserializes an array of <see cref="ControlStatusCallbackRequestMessage"/> instances
  /// from its child nodes within the given <see cref="XmlElement"/>
  /// or <see langword="null" /> if that child element is not present.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement"/> from which to deserialize.
  /// </param>
  /// <param name="propertyName">
  /// The name of the elements in which the <see cref="ControlStatusCallbackRequestMessage"/> instances are nested.
  /// </param>
  /// <param name="defaultPrefix">
  /// The prefix to use to construct the <see cref="XmlQualifiedName"/> for each element.
  /// </param>
  /// <param name="nsmgr">
  /// The <see cref="XmlNamespaceManager"/> to use for each element.
  /// </param>
  /// <returns>
  /// A <see cref="IReadOnlyList{T}"/> of <see cref="ControlStatusCallbackRequestMessage"/> instances
  /// deserialized from the <see cref="XmlElement"/> or <see langword="null" /> if the child element is missing.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ControlStatusCallbackRequestMessage>? TryGetControlStatusCallbackRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Returns null when the named child element is absent. This keeps "not present" distinct from
    // a present but empty list.
    return xmlElement.TryGetObjectArrayFromElement<ControlStatusCallbackRequestMessage>(propertyName,
      defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestMessageFromElement);
  } // end of TryGetControlStatusCallbackRequestMessageArrayFromElement

  #endregion
  #region Xml attributes

  #endregion
} // end of class ControlStatusCallbackRequestMessageXmlSerializer
#endregion
