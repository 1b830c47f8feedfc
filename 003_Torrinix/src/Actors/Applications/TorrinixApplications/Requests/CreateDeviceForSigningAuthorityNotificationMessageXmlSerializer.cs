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
public static class CreateDeviceForSigningAuthorityNotificationMessageXmlSerializer 
{
  /// <summary>
  /// Gets <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="XmlElement" />
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage GetCreateDeviceForSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // With no prefix or manager given, "ns" is bound to the IEEE 2030.5 namespace, so child
    // lookups resolve in that namespace by default.
    return new CreateDeviceForSigningAuthorityNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Gets <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="XmlElement" />
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage GetCreateDeviceForSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The defaults match the single-element overload, so a caller-supplied manager must also bind
    // the prefix in use, or lookups will not match.
    return xmlElement.GetObjectFromElement<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetCreateDeviceForSigningAuthorityNotificationMessageFromElement);
  }

  /// <summary>
  /// Tries to the <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// A <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
[MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static CreateDeviceForSigningAuthorityNotificationMessage? TryGetCreateDeviceForSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Returns null where the Get form would fail on a missing child element; the same prefix and
    // manager defaults apply.
    return xmlElement.TryGetObjectFromElement<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetCreateDeviceForSigningAuthorityNotificationMessageFromElement);
  }

  /// <summary>
  /// Returns an array of <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// An array <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CreateDeviceForSigningAuthorityNotificationMessage> GetCreateDeviceForSigningAuthorityNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The null-forgiving operator assumes the named child is present; use the Try form when it may
    // be absent.
    return xmlElement.GetObjectArrayFromElement<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetCreateDeviceForSigningAuthorityNotificationMessageFromElement)!;
  }

  /// <summary>
  /// Tries to get an array of <see cref="CreateDeviceForSigningAuthorityNotificationMessage" /> from the underlying <see cref="XmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  /// The <see cref="XmlElement" /> that supports this object.
  /// </param>
  /// <param name="propertyName">The name of the property to return.</param>
  /// <param name="defaultPrefix">Provides the default namespace prefix.</param>
  /// <param name="nsmgr">The XML namespace manager.</param>
  /// <returns>
  /// An array of <see cref="CreateDeviceForSigningAuthorityNotificationMessage" />.
  /// </returns>
  [MethodImpl(
  MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CreateDeviceForSigningAuthorityNotificationMessage>? TryGetCreateDeviceForSigningAuthorityNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Nullable result, so an absent array is reported as null rather than raising an error.
    return xmlElement.TryGetObjectArrayFromElement<CreateDeviceForSigningAuthorityNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(
        "ns", 
        "urn:ieee:std:2030.5:ns"), 
            GetCreateDeviceForSigningAuthorityNotificationMessageFromElement);
  }
}
