/*
 * Extension methods on XmlElement that read AddTransformerNotificationMessage values from XML.
 * Every method sets the same defaults: a null defaultPrefix becomes "ns", and a null nsmgr becomes
 * a manager built by DefaultNamespaceManager that binds "ns" to the 2030.5 namespace. Only the
 * first overload builds an instance, through the record's internal XML constructor. The rest pass
 * that overload as a delegate to XmlElementExtensions helpers, together with the prefix and
 * manager they have already resolved. Those helpers locate the child element or elements by
 * propertyName.
 */
#nullable enable
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    public static class AddTransformerNotificationMessageXmlSerializer
    {
        /// <summary>
        /// A caller passing neither optional argument gets prefix "ns" and a fresh manager for this
        /// element. Pass both when parsing many elements that share one manager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage GetAddTransformerNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => new global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage(xmlElement, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")));

        /// <summary>
        /// The resolved prefix and manager go to GetObjectFromElement, so the nested parse reuses
        /// them rather than calling DefaultNamespaceManager again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage GetAddTransformerNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerNotificationMessageFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage TryGetAddTransformerNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerNotificationMessageFromElement);

        /// <summary>
        /// Every item in the list is parsed with the same prefix and manager, resolved once before
        /// the helper is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerNotificationMessageFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage> TryGetAddTransformerNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerNotificationMessageFromElement);
    }
}
