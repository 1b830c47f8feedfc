/*
 * Extension methods read SelmelixStopTransactionNotificationMessage values from XML elements. One
 * overload builds the message from the element itself. The other overloads locate a named child,
 * or a list of children, and pass that first overload as the per-item factory. Each overload turns
 * a missing prefix into "ns" and a missing namespace manager into one built from the element for
 * the 2030.5 namespace before delegating, so nested reads receive already-resolved values.
 */
#pragma warning disable CS1591
#pragma warning disable IDE0060

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Text.Json;

    using Torrinix.Actors.Requests;
    using Torrinix.Messaging;

#nullable enable

    /// <summary>
    /// Serializers for SelmelixStopTransactionNotificationMessage.
    /// </summary>
    public static class SelmelixStopTransactionNotificationMessageXmlSerializer
    {
        /// <summary>
        /// The element passed in is read as the whole message. The optional arguments let callers
        /// supply only the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // For example, calling with the element alone passes "ns" and a manager built from
            // that element to the constructor. A caller-supplied manager is passed through
            // unchanged.
            return new SelmelixStopTransactionNotificationMessage(
                xmlElement, 
                defaultPrefix ?? "ns", 
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// This reads a message stored in a named child of the given element, rather than in the
        /// element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // The prefix and manager are resolved once here and handed to the factory, so the
            // child is parsed with the parent's namespace setup.
            return XmlElementExtensions.GetObjectFromElement(
                xmlElement, 
                propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixStopTransactionNotificationMessageFromElement);
        }

        /// <summary>
        /// This is the tolerant form of the named-child read; its result type is nullable, unlike
        /// the overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStopTransactionNotificationMessage? TryGetSelmelixStopTransactionNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // It delegates with the same resolved defaults and the same single-element factory as
            // the non-Try form, so successful reads produce identical messages.
            return XmlElementExtensions.TryGetObjectFromElement(
                xmlElement, 
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixStopTransactionNotificationMessageFromElement);
        }

        /// <summary>
        /// Gets a value of type {IReadOnlyList{SelmelixStopTransactionNotificationMessage}} from an <see cref="XmlElement" /> child element {propertyName}.
        /// </summary>
        /// <param name="xmlElement">The {XmlElement}.</param>
        /// <param name="propertyName">The property's name on {xmlElement}.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix.</param>
        /// <param name="nsmgr">The xml {XmlNamespaceManager}.</param>
        /// <returns>An {IReadOnlyList{SelmelixStopTransactionNotificationMessage}}.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStopTransactionNotificationMessage> GetSelmelixStopTransactionNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Every child found under the property name becomes one list entry through the
            // single-element overload, sharing one resolved prefix and manager.
            return XmlElementExtensions.GetObjectArrayFromElement(
                xmlElement, 
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixStopTransactionNotificationMessageFromElement);
        }

        /// <summary>
        /// Tries to get a value of type {IReadOnlyList{SelmelixStopTransactionNotificationMessage}} from an <see cref="XmlElement" /> child element {propertyName}.
        /// </summary>
        /// <param name="xmlElement">The {XmlElement}.</param>
        /// <param name="propertyName">The property's name on {xmlElement}.</param>
        /// <param name="defaultPrefix">The default xml namespace prefix.</param>
        /// <param name="nsmgr">The xml {XmlNamespaceManager}.</param>
        /// <returns>An {IReadOnlyList{SelmelixStopTransactionNotificationMessage}}?.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStopTransactionNotificationMessage>? TryGetSelmelixStopTransactionNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // This is the tolerant list read; its nullable return lets callers tell an obtained
            // list from no result, with items built as in the non-Try form.
            return XmlElementExtensions.TryGetObjectArrayFromElement(
                xmlElement, 
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixStopTransactionNotificationMessageFromElement);
        }

    }
}
