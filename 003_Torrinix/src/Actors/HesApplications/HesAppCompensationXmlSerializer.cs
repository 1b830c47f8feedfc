using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Extension methods that read HesAppCompensation values from an XmlElement, singly or as lists.
/// The optional prefix and namespace-manager arguments default to null. Each method swaps null for
/// the prefix "ns" and for the element's DefaultNamespaceManager() before anything is read, so
/// callers can leave both out.
/// </summary>
public static class HesAppCompensationXmlSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation GetHesAppCompensationFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
   {
      // Example: xmlElement.GetHesAppCompensationFromElement() with no further arguments builds
      // the record with prefix "ns" and xmlElement.DefaultNamespaceManager(). The constructor then
      // looks up header1, header2, header3 and type under that prefix.
      return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation GetHesAppCompensationFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
   {
      // The defaults are resolved once here. They are then handed, with
      // GetHesAppCompensationFromElement as the per-element reader, to the shared lookup helper.
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppCompensationFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static HesAppCompensation? TryGetHesAppCompensationFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
   {
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppCompensationFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesAppCompensation> GetHesAppCompensationArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
   {
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppCompensationFromElement);
   }

   /// <summary>
   /// Both Try versions, single and list, are declared nullable, unlike their Get counterparts.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<HesAppCompensation>? TryGetHesAppCompensationArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
   {
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppCompensationFromElement);
   }
}
