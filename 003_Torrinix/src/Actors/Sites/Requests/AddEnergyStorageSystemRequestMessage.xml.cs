using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Extension methods that read AddEnergyStorageSystemRequestMessage values out of XML. When no
    /// prefix or namespace manager is given, every method falls back to the "ns" prefix bound to
    /// the IEEE 2030.5 namespace.
    /// </summary>
    public static class AddEnergyStorageSystemRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A caller that passes its own nsmgr must map defaultPrefix to the 2030.5 namespace in
            // it, because the fallback manager is only built when nsmgr is null.
            return new AddEnergyStorageSystemRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// This methods returns a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? GetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This method group is used as the per-element reader, so any change to the defaults
            // in the one-element overload also changes how nested and array items are read.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);
        }

        /// <summary>
        /// This methods returns an optionally given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The optionally given named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? TryGetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the same as the required-property lookup, but for a property that may be
            // missing.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);
        }

        /// <summary>
        /// This methods returns a collection of elements for a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? GetAddEnergyStorageSystemRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Each matching child element becomes one item, and each item is read with the same
            // prefix and namespace manager as its parent.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);
        }

        /// <summary>
        /// This methods returns an optional collection of elements for a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The optionally given named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? TryGetAddEnergyStorageSystemRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the array form for a collection property that may be missing.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);
        }
    }
}
