/*
 * Extension methods that read GrainEchoRequestMessage values out of an XmlElement: from the
 * element itself, from a named child element, or as an array. Each method first fills in missing
 * arguments, using the prefix "ns" and the element's DefaultNamespaceManager. It then either calls
 * the message's XML constructor directly or hands the shared Torrinix helpers a property name
 * together with the single-element method as allocator.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class GrainEchoRequestMessageXmlSerializer
{
  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the corresponding <see cref="XmlElement"/>. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage GetGrainEchoRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // With both optional arguments omitted, the constructor receives prefix "ns" and
    // xmlElement.DefaultNamespaceManager(). Any non-null prefix or manager is passed through
    // unchanged, because ?? only replaces null.
    return new GrainEchoRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
  }

  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the named <see cref="XmlElement"/> child element. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage GetGrainEchoRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Defaults are resolved here, so the helper always receives a non-null prefix and manager
    // together with the method group it uses as allocator.
    return xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGrainEchoRequestMessageFromElement);
  }

  /// <summary> Gets a <see cref="GrainEchoRequestMessage"/> from the named <see cref="XmlElement"/> child element. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GrainEchoRequestMessage? TryGetGrainEchoRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Same lookup as above, but its result is nullable and callers must check it.
    return xmlElement.TryGetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGrainEchoRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GrainEchoRequestMessage> GetGrainEchoRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement<GrainEchoRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGrainEchoRequestMessageFromElement);

  /// <summary>
  /// The Try form of the array reader; its nullable list type lets it report no result as null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GrainEchoRequestMessage>? TryGetGrainEchoRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement<GrainEchoRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGrainEchoRequestMessageFromElement);
}
