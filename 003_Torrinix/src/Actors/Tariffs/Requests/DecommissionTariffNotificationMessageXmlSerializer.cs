/*
 * Extension methods that build DecommissionTariffNotificationMessage instances from XML elements,
 * either from the element itself or from named child elements, singly or as read-only lists. Each
 * method defaults the prefix to "ns" and the namespace manager to one from DefaultNamespaceManager
 * that binds "ns" to urn:ieee:std:2030.5:ns. The named and list forms pass the element overload as
 * the allocator to shared helpers, so every message is finally built by the internal XmlElement
 * constructor, which defers to the NotificationMessage base.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class DecommissionTariffNotificationMessageXmlSerializer
    {
        #region GetDecommissionTariffNotificationMessageFromElement

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage GetDecommissionTariffNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // With a custom nsmgr but a null prefix, "ns" is still used, so that manager must bind
            // "ns" or the child lookups in the base will not resolve.
            return new DecommissionTariffNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage GetDecommissionTariffNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The method group is the allocator the helper calls for the child matched by
            // propertyName, with the same defaulted prefix and manager.
            return xmlElement.GetObjectFromElement<DecommissionTariffNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage? TryGetDecommissionTariffNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The declared return type is nullable, so callers must handle a null result.
            return xmlElement.TryGetObjectFromElement<DecommissionTariffNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffNotificationMessage> GetDecommissionTariffNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Returns a read-only list of the elements under propertyName, each built by the same
            // allocator.
            return xmlElement.GetObjectArrayFromElement<DecommissionTariffNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffNotificationMessage>? TryGetDecommissionTariffNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable list form; callers must check for null before enumerating.
            return xmlElement.TryGetObjectArrayFromElement<DecommissionTariffNotificationMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffNotificationMessageFromElement);
        }

        #endregion GetDecommissionTariffNotificationMessageFromElement
    }
}
