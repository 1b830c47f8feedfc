/*
 * Extension methods that read PushNotificationPlatform from XML, from this element's content, a
 * named child element or a named attribute, as a single value or a list. Each passes the call to
 * the generic plain enum helpers, not the string-enum helpers that the Features readers use. Named
 * lookups replace a null defaultPrefix with "ns", and pass the namespace manager through without a
 * default.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Torrinix.Principals.Users;

public static class PushNotificationPlatformXmlSerializer
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform GetPushNotificationPlatformFromElement(this System.Xml.XmlElement element)
   {
      // The parameterless overload reads this element's own value, so it needs no prefix or
      // manager.
      return element.GetEnumFromElement<PushNotificationPlatform>();
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform GetPushNotificationPlatformFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                                   System.Xml.XmlNamespaceManager nsmgr)
   {
      // Example: with propertyName "platform" and defaultPrefix null, the helper receives
      // ("platform", "ns", nsmgr). Passing "p" as the prefix keeps "p".
      return element.GetEnumFromElement<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform? TryGetPushNotificationPlatformFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                                     System.Xml.XmlNamespaceManager nsmgr)
   {
      // Try form of the named-child lookup. The PushNotificationPlatform? return type allows a
      // null result, which the Get form does not.
      return element.TryGetEnumFromElement<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> GetPushNotificationPlatformArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                  System.Xml.XmlNamespaceManager nsmgr)
   {
      // List forms read repeated values through the array helpers, under the same name and prefix
      // rules as the single-value forms.
      return element.GetEnumArrayFromElement<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> TryGetPushNotificationPlatformArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                  System.Xml.XmlNamespaceManager nsmgr)
   {
      // Both list methods return a non-nullable IReadOnlyList, so the Try form differs from Get
      // only in the helper it calls.
      return element.TryGetEnumArrayFromElement<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform GetPushNotificationPlatformFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                                 System.Xml.XmlNamespaceManager nsmgr)
   {
      // From here on the methods read an attribute of this element named propertyName instead of a
      // child element. The prefix default is unchanged.
      return element.GetEnumFromAttribute<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static PushNotificationPlatform? TryGetPushNotificationPlatformFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                                     System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.TryGetEnumFromAttribute<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> GetPushNotificationPlatformArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                  System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.GetEnumArrayFromAttribute<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static System.Collections.Generic.IReadOnlyList<PushNotificationPlatform> TryGetPushNotificationPlatformArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix,
                                                                  System.Xml.XmlNamespaceManager nsmgr)
   {
      return element.TryGetEnumArrayFromAttribute<PushNotificationPlatform>(propertyName, defaultPrefix ?? "ns", nsmgr);
   }
}
