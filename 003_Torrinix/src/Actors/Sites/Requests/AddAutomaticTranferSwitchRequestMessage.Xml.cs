using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Class AddAutomaticTranferSwitchRequestMessageXmlSerializer.
    /// </summary>
    public static class AddAutomaticTranferSwitchRequestMessageXmlSerializer
    {
        /// <summary>
        /// Gets the add automatic tranfer switch request message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // When no prefix or manager is given, "ns" is bound to the urn:ieee:std:2030.5:ns
            // namespace, the same namespace the XmlType attribute and ToXmlAsync use, so default
            // reads match what this type writes.
            return new AddAutomaticTranferSwitchRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the add automatic tranfer switch request message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The defaults are resolved before the helper is called, so the nested reader always
            // gets a non-null prefix and namespace manager.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
        }

        /// <summary>
        /// Tries the get add automatic tranfer switch request message from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage TryGetAddAutomaticTranferSwitchRequestMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Passes the same defaults as the required form; only TryGetObjectFromElement decides
            // what happens when the named element is absent.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch request message array from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchRequestMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // All items share one namespace manager, which is built once from this element when
            // the caller supplies none.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
        }

        /// <summary>
        /// Gets the try add automatic tranfer switch request message array from element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The nsmgr.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchRequestMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> TryGetAddAutomaticTranferSwitchRequestMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Uses the same default "ns" binding as the other readers, so a caller's own prefix
            // and manager override both values together.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchRequestMessageFromElement);
        }
    }

}
