#nullable enable

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components
{
    /// <summary>
    /// Provides static methods for serializing and deserializing FanCollection objects to and from XML using the 2030.5 message packet specifications. 
    /// </summary>
    public static class FanCollectionXmlSerializer
    {
        /// <summary>
        /// This function converts an XML element into an FanCollection instance.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized FanCollection data.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// An FanCollection instance populated with the data from the XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the XML element does not match the expected FanCollection structure or contains invalid data.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection GetFanCollectionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A missing prefix falls back to "ns". A missing manager is built from this element,
            // with "ns" bound to the 2030.5 namespace. The constructor therefore always receives
            // non-null values, though it looks up its own children with an empty prefix and the
            // manager.
            return new FanCollection(xmlElement, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Retrieves a FanCollection instance from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be retrieved from the XML element.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// An FanCollection instance representing the data from the specified XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the property is missing, the prefix is not found in the namespace manager, or the XML data is invalid.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection GetFanCollectionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the required variant. The named child must be present and is parsed with
            // GetFanCollectionFromElement. The prefix and manager defaults match the overload
            // above, so a child resolves the same way through either entry point.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFanCollectionFromElement);
        }

        /// <summary>
        /// Attempts to retrieve an FanCollection instance from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be retrieved from the XML element.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// An FanCollection instance if the property is found and successfully deserialized; otherwise, <c>null</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FanCollection? TryGetFanCollectionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional variant. A missing child gives null instead of an error. The
            // defaults match the required variant, so choosing Get or TryGet does not change how
            // names are looked up.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFanCollectionFromElement);
        }

        /// <summary>
        /// Retrieves an array of FanCollection instances from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be retrieved from the XML element.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// A read-only list of FanCollection instances representing the data from the specified XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the property is missing, the prefix is not found in the namespace manager, or the XML data is invalid.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FanCollection> GetFanCollectionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the required list variant. Every matching child is parsed with
            // GetFanCollectionFromElement, using the same prefix and manager defaults as the
            // single-value overloads.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFanCollectionFromElement);
        }

        /// <summary>
        /// Attempts to retrieve an array of FanCollection instances from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized FanCollection data.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be retrieved from the XML element.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// A read-only list of FanCollection instances if the property is found and successfully deserialized; otherwise, <c>null</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FanCollection>? TryGetFanCollectionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional list variant. A missing property gives null, which stays
            // distinct from an empty list. Namespace handling is the same as in the required list
            // variant.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFanCollectionFromElement);
        }
    }
}
