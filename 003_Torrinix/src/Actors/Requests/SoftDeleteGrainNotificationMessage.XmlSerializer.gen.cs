/*
 * Extension methods that read SoftDeleteGrainNotificationMessage values from XML: from the element
 * itself, from a named child element, or as an array, with Try forms whose results are nullable.
 * Every method replaces a null prefix with "ns" and a null namespace manager with the element's
 * DefaultNamespaceManager, so both defaults are settled before any parsing. The single-element
 * method is both the direct entry point and the allocator given to the shared Torrinix XML
 * helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class SoftDeleteGrainNotificationMessageXmlSerializer
{
  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the corresponding <see cref="XmlElement"/>. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage GetSoftDeleteGrainNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // For example, a call with only the element passes prefix "ns" and
    // xmlElement.DefaultNamespaceManager(). When the caller supplies a manager, it is used as is
    // and DefaultNamespaceManager is never called.
    return new SoftDeleteGrainNotificationMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
  }

  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the named <see cref="XmlElement"/> child element. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage GetSoftDeleteGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The method group passed as allocator is how the helper turns the found child into a message.
    return xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetSoftDeleteGrainNotificationMessageFromElement);
  }

  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the named <see cref="XmlElement"/> child element. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage? TryGetSoftDeleteGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Nullable counterpart of the lookup above, with the same defaults.
    return xmlElement.TryGetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetSoftDeleteGrainNotificationMessageFromElement);
  }

  /// <summary>
  /// The type argument is stated explicitly and matches the allocator's return type.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SoftDeleteGrainNotificationMessage> GetSoftDeleteGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement<SoftDeleteGrainNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetSoftDeleteGrainNotificationMessageFromElement);

  /// <summary>
  /// Nullable counterpart of the array reader above, with the same defaults.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SoftDeleteGrainNotificationMessage>? TryGetSoftDeleteGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement<SoftDeleteGrainNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetSoftDeleteGrainNotificationMessageFromElement);
}
