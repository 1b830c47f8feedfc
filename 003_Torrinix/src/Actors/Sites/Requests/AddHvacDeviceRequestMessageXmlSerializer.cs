/*
 * Provides extension methods on XmlElement that read an AddHvacDeviceRequestMessage from the
 * element, from a named child, or from a set of children. Each method replaces a null prefix with
 * "ns" and a null manager with xmlElement.DefaultNamespaceManager() before doing anything else. It
 * then either builds the message directly or hands the first overload, as the per-element reader,
 * to the object or array helper. For example, a call with only a property name looks that name up
 * using prefix "ns" and the outer element's default manager.
 */
namespace Torrinix.Actors.Sites.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Messaging;

    /// <summary>
    /// The defaults are applied with ??, so only null is replaced, and an explicitly empty prefix
    /// is kept. The four helper-based overloads all pass the already-resolved prefix and manager
    /// together with the first overload as the reader.
    /// </summary>
    public static class AddHvacDeviceRequestMessageXmlSerializer
    {
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessageFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => new AddHvacDeviceRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceRequestMessageFromElement);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage TryGetAddHvacDeviceRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceRequestMessageFromElement);


        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceRequestMessageFromElement);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> TryGetAddHvacDeviceRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceRequestMessageFromElement);
    }
}
