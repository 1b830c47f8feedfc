using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Class AddAutomaticTranferSwitchNotificationMessageXmlSerializer.
    /// </summary>
    public static class AddAutomaticTranferSwitchNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Gets the add automatic tranfer switch notification message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The default "ns" prefix is bound to urn:ieee:std:2030.5:ns, the namespace the
            // notification's ToXmlAsync writes, so default reads match what this type writes.
            return new AddAutomaticTranferSwitchNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the add automatic tranfer switch notification message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The defaults are resolved here, so the nested reader never receives a null prefix or
            // namespace manager.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);
        }

        /// <summary>
        /// Tries the get add automatic tranfer switch notification message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage TryGetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Passes the same defaults as the required form; TryGetObjectFromElement alone decides
            // what happens when the element is absent.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch notification message array from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchNotificationMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // All items share one namespace manager, which is created once from this element when
            // the caller passes none.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);
        }

        /// <summary>
        /// Gets the try add automatic tranfer switch notification message array from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchNotificationMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> TryGetAddAutomaticTranferSwitchNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // A caller-supplied prefix and manager replace both defaults together, so the caller
            // should pass them as a pair.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);
        }
    }

}
