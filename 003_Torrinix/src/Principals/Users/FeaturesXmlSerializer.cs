/*
 * Extension methods that read the Features enum out of XML, from this element's own content, a
 * named child element or a named attribute, as a single value or a list. Each method passes the
 * call straight to the matching generic string-enum helper with Features as the type argument, so
 * the parsing rules live in those helpers. Every named lookup replaces a null defaultPrefix with
 * "ns" before passing it on, and passes the namespace manager on unchanged.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Torrinix.Principals.Users;

public static class FeaturesXmlSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Features GetFeaturesFromElement(this System.Xml.XmlElement element)
   {
      // Reads the value from this element itself, so no name, prefix or namespace manager is
      // involved. The string-enum helpers are used here, not the plain enum helpers that
      // PushNotificationPlatform uses.
      return element.GetStringEnumFromElement<Features>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Features GetFeaturesFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                     System.Xml.XmlNamespaceManager nsmgr)
   {
      // Example: ("features", null, nsmgr) reaches the helper as ("features", "ns", nsmgr). nsmgr
      // gets no default here, so the caller supplies the manager that resolves the prefix.
      return element.GetStringEnumFromElement<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Features? TryGetFeaturesFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                     System.Xml.XmlNamespaceManager nsmgr)
   {
      // Same lookup as the named Get overload, but sent to the Try helper. Its Features? return
      // type allows a null result, which the Get form does not.
      return element.TryGetStringEnumFromElement<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<Features> GetFeaturesArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                        System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.GetStringEnumArrayFromElement<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<Features> TryGetFeaturesArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                        System.Xml.XmlNamespaceManager nsmgr)
   {
      // Both list methods return a non-nullable IReadOnlyList, so the Try form differs from Get
      // only in the helper it calls.
      return element.TryGetStringEnumArrayFromElement<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Features GetFeaturesFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                       System.Xml.XmlNamespaceManager nsmgr)
   {
      // The attribute variants read an attribute named propertyName on this element instead of a
      // child element. The prefix default is the same as in the element variants.
      return element.GetStringEnumFromAttribute<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Features? TryGetFeaturesFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                       System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.TryGetStringEnumFromAttribute<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<Features> GetFeaturesArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                            System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.GetStringEnumArrayFromAttribute<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<Features> TryGetFeaturesArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                            System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.TryGetStringEnumArrayFromAttribute<Features>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }
}
