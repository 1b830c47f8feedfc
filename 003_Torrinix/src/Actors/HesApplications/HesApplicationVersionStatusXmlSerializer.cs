/*
 * Extension methods that read HesApplicationVersionStatus enum values from XML, either from child
 * elements or from attributes, singly or as lists. Each method forwards to the generic string-enum
 * helpers with the enum as the type argument. A null defaultPrefix becomes "ns", but nsmgr is
 * passed through unchanged, so unlike HesAppCompensationXmlSerializer no default namespace manager
 * is created here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationVersionStatusXmlSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus GetHesApplicationVersionStatusFromElement(this XmlElement element)
   {
      // Reads the enum from the element's own content, with no name, prefix or namespace manager
      // involved.
      return element.GetStringEnumFromElement<HesApplicationVersionStatus>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus GetHesApplicationVersionStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      // Here propertyName names a child element. For example, a null defaultPrefix gives the
      // lookup prefix "ns".
      return element.GetStringEnumFromElement<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus? TryGetHesApplicationVersionStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      // Returns HesApplicationVersionStatus?, so callers test HasValue before using the result.
      return element.TryGetStringEnumFromElement<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> GetHesApplicationVersionStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      return element.GetStringEnumArrayFromElement<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> TryGetHesApplicationVersionStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      // Declared non-nullable even though it is the Try list variant, the same as the JSON list
      // variant.
      return element.TryGetStringEnumArrayFromElement<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus GetHesApplicationVersionStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      // The attribute variants take the same arguments as the element variants but read
      // propertyName as an attribute of this element instead of as a child element.
      return element.GetStringEnumFromAttribute<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesApplicationVersionStatus? TryGetHesApplicationVersionStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      return element.TryGetStringEnumFromAttribute<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> GetHesApplicationVersionStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      return element.GetStringEnumArrayFromAttribute<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesApplicationVersionStatus> TryGetHesApplicationVersionStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      // Like the element list variant, this one is declared non-nullable.
      return element.TryGetStringEnumArrayFromAttribute<HesApplicationVersionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }
}
