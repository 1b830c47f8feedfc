/*
 * Extension methods that read AddDeviceNotificationMessage values from XmlElement nodes, mirroring
 * the JSON readers. Each overload first resolves its optional arguments. A null defaultPrefix
 * becomes "ns", and a null nsmgr is replaced by a manager from DefaultNamespaceManager for prefix
 * "ns" and the namespace URI "urn:ieee:std:2030.5:ns". The element overload then calls the
 * message's internal XML constructor. The named-property and array overloads hand that overload to
 * the shared element helpers as the converter.
 */
#nullable enable

using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {
    /// <summary>
    /// Extension methods which perform XML serialization and deserialization for AddDeviceNotificationMessage.
    /// </summary>
    public static class AddDeviceNotificationMessageXmlSerializer {
        /// <summary>
        /// The parameters are typed non-nullable but default to null through null!, so the ??
        /// fallbacks are what give them values. For example, calling with only the element yields
        /// prefix "ns" and a new manager built for this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => new AddDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// The default manager always binds "ns", whatever defaultPrefix is passed, so a caller
        /// using another prefix also passes a manager that maps it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectFromElement(propertyName,  defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);
        /// <summary>
        /// The result is declared nullable, unlike the overload above, so callers must handle a
        /// null message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage? TryGetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);
        /// <summary>
        /// There is no array overload here without a property name, so arrays are read only from a
        /// named child element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceNotificationMessage>? TryGetAddDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);
    }
}
