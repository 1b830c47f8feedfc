/*
 * Extension methods that read CreateSigningAuthorityForPrincipalRequestMessage values from
 * XmlElement nodes. Every overload resolves a null defaultPrefix to "ns" and a null nsmgr to a
 * manager from DefaultNamespaceManager for prefix "ns" and "urn:ieee:std:2030.5:ns", the namespace
 * that ToXmlAsync writes the message element in. The element overload passes both to the record's
 * internal XML constructor, which uses them to look up the "request" child and then gives them to
 * the base for the other fields. The remaining overloads hand the element overload to the shared
 * element helpers as the converter.
 */
#nullable enable
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {
  // Define XML serializer for instance [CreateSigningAuthorityForPrincipalRequestMessage] via extension method.
  public static class CreateSigningAuthorityForPrincipalRequestMessageXmlSerializer {
    /// <summary>
    /// For example, element.GetCreateSigningAuthorityForPrincipalRequestMessageFromElement() gives
    /// the constructor prefix "ns" and a manager built for this call. Those same two values are
    /// then used to find the nested "request" child.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage GetCreateSigningAuthorityForPrincipalRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => new CreateSigningAuthorityForPrincipalRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The default manager binds only "ns", so a caller passing another defaultPrefix also passes
    /// an nsmgr that maps that prefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage GetCreateSigningAuthorityForPrincipalRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectFromElement(propertyName,  defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalRequestMessageFromElement);
    /// <summary>
    /// The result is declared nullable, so callers must handle a null message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalRequestMessage? TryGetCreateSigningAuthorityForPrincipalRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalRequestMessageFromElement);
    /// <summary>
    /// Arrays are read only from a named child here, because no overload treats the element itself
    /// as the array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequestMessage> GetCreateSigningAuthorityForPrincipalRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalRequestMessageFromElement);
    /// <summary>
    /// The returned list is declared nullable, so callers check for null before reading items.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalRequestMessage>? TryGetCreateSigningAuthorityForPrincipalRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalRequestMessageFromElement);
  }
}
