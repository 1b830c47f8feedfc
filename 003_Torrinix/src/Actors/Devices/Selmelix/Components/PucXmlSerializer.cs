#nullable enable

using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Components
{
    /// <summary>
    /// This class provides static methods for serializing and deserializing Puc objects to and from XML using the 2030.5 message packet specifications. 
    /// </summary>
    public static class PucXmlSerializer
    {
        /// <summary>
        /// This function converts an XML element into an Puc instance.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized Puc data.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default namespace prefix used within the XML. Defaults to "ns".
        /// </param>
        /// <param name="nsmgr">
        /// The XML NamespaceManager instance used for resolving namespaces. Defaults to null.
        /// </param>
        /// <returns>
        /// An Puc instance populated with the data from the XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the XML element does not match the expected Puc structure or contains invalid data.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Puc GetPucFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A missing prefix falls back to "ns". A missing namespace manager is built from this
            // element, with "ns" bound to the 2030.5 namespace, so a caller can pass only the
            // element. The Puc constructor receives both values and is never given null.
            return new Puc(xmlElement, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Retrieves a Puc instance from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized Puc data.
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
        /// An Puc instance representing the data from the specified XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the property is missing, the prefix is not found in the namespace manager, or the XML data is invalid.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Puc GetPucFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the required variant. The property must be present, and GetPucFromElement is
            // passed as the parser for the child element. The same prefix and manager defaults
            // apply here as in the single-element overload, so a child is resolved the same way
            // whichever entry point is used.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetPucFromElement);
        }

        /// <summary>
        /// Attempts to retrieve an Puc instance from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized Puc data.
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
        /// An Puc instance if the property is found and successfully deserialized; otherwise, <c>null</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Puc? TryGetPucFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional variant. A missing property gives null instead of an error. The
            // defaults match the required variant, so switching between Get and TryGet never
            // changes how namespaces resolve.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetPucFromElement);
        }

        /// <summary>
        /// Retrieves an array of Puc instances from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized Puc data.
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
        /// A read-only list of Puc instances representing the data from the specified XML element.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the property is missing, the prefix is not found in the namespace manager, or the XML data is invalid.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Puc> GetPucArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the required list variant. Each matching child is parsed with
            // GetPucFromElement, using the same prefix and manager defaults as the single-value
            // overloads.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetPucFromElement);
        }

        /// <summary>
        /// Attempts to retrieve an array of Puc instances from the specified XML element.
        /// </summary>
        /// <param name="xmlElement">
        /// The XML element containing the serialized Puc data.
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
        /// A read-only list of Puc instances if the property is found and successfully deserialized; otherwise, <c>null</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Puc>? TryGetPucArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional list variant. A missing property gives null, which callers can
            // tell apart from an empty list. Namespace handling is the same as in the required
            // list variant.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??
                XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetPucFromElement);
        }
    }
}
