/*
 * XML readers for GetUserProfileResponseMessage that fill in missing parsing context before
 * reaching the message's internal XML constructor. A null defaultPrefix becomes "ns". A null nsmgr
 * is replaced by a manager built from the element, with "ns" bound to urn:ieee:std:2030.5:ns, the
 * namespace the message writes itself under. The named and list variants hand the first method to
 * the generic object helpers as the per-element reader.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Torrinix.Principals.Users.Responses;


public static class GetUserProfileResponseMessageXmlSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage GetGetUserProfileResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
   {
      // Example: calling with only an element gives prefix "ns" and
      // DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"). The default manager
      // binds "ns" whatever prefix the caller passed.
      return new GetUserProfileResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")!);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage GetGetUserProfileResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
   {
      // The defaults are filled in here, before the helper runs, so the helper receives a non-null
      // prefix and manager.
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")!, GetGetUserProfileResponseMessageFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static GetUserProfileResponseMessage? TryGetGetUserProfileResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
   {
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")!,GetGetUserProfileResponseMessageFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<GetUserProfileResponseMessage> GetGetUserProfileResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
   {
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")!, GetGetUserProfileResponseMessageFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<GetUserProfileResponseMessage> TryGetGetUserProfileResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
   {
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")!, GetGetUserProfileResponseMessageFromElement);
   }
}
