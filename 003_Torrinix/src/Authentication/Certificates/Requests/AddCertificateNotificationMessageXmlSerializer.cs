/*
 * Extension methods that read AddCertificateNotificationMessage requests from XmlElement nodes, in
 * the same form as the edge XML readers. The element-level method calls the message constructor
 * that takes an element, a prefix and a namespace manager. The property, optional and array
 * methods pass that method as the factory to the generic element helpers. All methods substitute
 * "ns" for a null defaultPrefix and, for a null nsmgr, a manager from DefaultNamespaceManager that
 * binds "ns" to urn:ieee:std:2030.5:ns. Methods named Try return nullable results.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Authentication.Certificates.Requests;

public static class AddCertificateNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage GetAddCertificateNotificationMessageFromElement(
     this XmlElement xmlElement,
     string? defaultPrefix = default,
     XmlNamespaceManager? nsmgr = default
   )
    {
      // The two defaults are chosen independently, so a custom defaultPrefix with no nsmgr is
      // paired with a manager that binds only "ns".
      return new(
         xmlElement,
         defaultPrefix ?? "ns",
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
       );
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage GetAddCertificateNotificationMessageFromElement(
     this XmlElement xmlElement,
     string propertyName,
     string? defaultPrefix = default,
     XmlNamespaceManager? nsmgr = default
   )
    {
      return xmlElement.GetObjectFromElement(
         propertyName,
         defaultPrefix ?? "ns",
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
         GetAddCertificateNotificationMessageFromElement
       );
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage? TryGetAddCertificateNotificationMessageFromElement(
     this XmlElement xmlElement,
     string propertyName,
     string? defaultPrefix = default,
     XmlNamespaceManager? nsmgr = default
   )
    {
      // Unlike the non-Try form, this method has a nullable return type, so callers must handle a
      // null result.
      return xmlElement.TryGetObjectFromElement(
         propertyName,
         defaultPrefix ?? "ns",
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
         GetAddCertificateNotificationMessageFromElement
       );
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCertificateNotificationMessage> GetAddCertificateNotificationMessageArrayFromElement(
     this XmlElement xmlElement,
     string propertyName,
     string? defaultPrefix = default,
     XmlNamespaceManager? nsmgr = default
   )
    {
      return xmlElement.GetObjectArrayFromElement(
         propertyName,
         defaultPrefix ?? "ns",
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
         GetAddCertificateNotificationMessageFromElement
       );
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCertificateNotificationMessage>? TryGetAddCertificateNotificationMessageArrayFromElement(
     this XmlElement xmlElement,
     string propertyName,
     string? defaultPrefix = default,
     XmlNamespaceManager? nsmgr = default
   )
    {
      // Defaults are resolved the same way as in the other methods here; the array helper looks up
      // propertyName, and the result is a nullable list.
      return xmlElement.TryGetObjectArrayFromElement(
         propertyName,
         defaultPrefix ?? "ns",
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
         GetAddCertificateNotificationMessageFromElement
       );
    }
}
