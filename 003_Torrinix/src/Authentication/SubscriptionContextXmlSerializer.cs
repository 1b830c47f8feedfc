/*
 * Extension methods that read SubscriptionContext values from XmlElement nodes, and all of them
 * lead into the internal XmlElement constructor. Each method defaults the prefix to "ns". When no
 * nsmgr is supplied, it asks DefaultNamespaceManager to bind "ns" to urn:ieee:std:2030.5:ns, the
 * namespace that SubscriptionContext.ToXmlAsync writes. The property-name overloads leave finding
 * the child element and building the list to the object helpers, and pass the first overload as
 * the per-element factory.
 */
using System.Xml;


using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Authentication
{
    public static class SubscriptionContextXmlSerializer
    {
        #region Read

        /// <summary>
        /// Reads the child elements of xmlElement itself. A manager is requested on every call that
        /// passes a null nsmgr, and it is always for "ns", whatever defaultPrefix is, so a
        /// different prefix needs an nsmgr that binds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext GetSubscriptionContextFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new SubscriptionContext(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext GetSubscriptionContextFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscriptionContextFromElement);


        /// <summary>
        /// Nullable result comes straight from TryGetObjectFromElement; the same prefix and manager
        /// defaults apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SubscriptionContext? TryGetSubscriptionContextFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscriptionContextFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SubscriptionContext> GetSubscriptionContextArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscriptionContextFromElement);

        /// <summary>
        /// The return type is not nullable, unlike the single-object Try form; what comes back when
        /// the child is missing is decided by TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SubscriptionContext> TryGetSubscriptionContextArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscriptionContextFromElement);

        #endregion
    }
}
