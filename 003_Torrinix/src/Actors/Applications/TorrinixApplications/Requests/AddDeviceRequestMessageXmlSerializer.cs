namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Runtime.CompilerServices;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.XmlSerializationExtensions;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Support class for the generated partial class.  Defines serialization methods for this type.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Torrinix.Source.StrictSchemaGenerator", """8.1.104.0""")]
public static class AddDeviceRequestMessageXmlSerializer 
{
  /// <summary>
  /// Gets <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="XmlElement" />
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The defaults bind "ns" to the IEEE 2030.5 namespace when the caller gives no prefix or
    // manager.
    return new AddDeviceRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Gets <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="XmlElement" />
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The element reader passed last is called for the named child, using the same prefix and
    // manager defaults.
    return xmlElement.GetObjectFromElement<AddDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetAddDeviceRequestMessageFromElement);
  }

  /// <summary>
  /// Tries to the <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="AddDeviceRequestMessage" />.
  /// </returns>
[MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static AddDeviceRequestMessage? TryGetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Returns null for a missing child element instead of failing.
    return xmlElement.TryGetObjectFromElement<AddDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetAddDeviceRequestMessageFromElement);
  }

  /// <summary>
  /// Returns an array of <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// An array <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The null-forgiving operator assumes the array element is present.
    return xmlElement.GetObjectArrayFromElement<AddDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetAddDeviceRequestMessageFromElement)!;
  }

  /// <summary>
  /// Tries to get an array of <see cref="AddDeviceRequestMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object.
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// An array of <see cref="AddDeviceRequestMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddDeviceRequestMessage>? TryGetAddDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Null tells a missing array apart from an empty one.
    return xmlElement.TryGetObjectArrayFromElement<AddDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetAddDeviceRequestMessageFromElement);
  }
}
