/*
 * Provides extension methods that read UtilityContract objects from JSON or XML, either one at a
 * time, from a named property, or as lists. On the JSON side, each element goes to the
 * UtilityContract constructor that takes a JsonElement, and the shared GetObject, TryGetObject and
 * GetObjectArray helpers find the properties. On the XML side, a default prefix "ns" and a
 * namespace manager for the 2030.5 namespace are filled in first, and then the single-element
 * reader is handed to the generic XML helpers as the converter for each item.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Edges
{
    public static class UtilityContractJsonSerializer
    {
        /// <summary>
        /// Base converter used by every other JSON overload in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract GetUtilityContract(this JsonElement element)
        {
            return new UtilityContract(element);
        }


        /// <summary>
        /// Finds propertyName on the element and converts it with GetUtilityContract, with the
        /// generic type given explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract GetUtilityContract(this JsonElement element, string propertyName)
        {
            return element.GetObject<UtilityContract>(propertyName, GetUtilityContract);
        }

        /// <summary>
        /// Nullable variant of the named-property read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract? TryGetUtilityContract(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<UtilityContract>(propertyName, GetUtilityContract);
        }

        /// <summary>
        /// Converts every item of the element, treated as an array, with GetUtilityContract.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element)
        {
            return element.GetObjectArray(GetUtilityContract);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<UtilityContract>(propertyName, GetUtilityContract);
        }

        /// <summary>
        /// Goes through the Try array helper, but its declared return type is not nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UtilityContract> TryGetUtilityContractArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<UtilityContract>(propertyName, GetUtilityContract);
        }
    }

    public static class UtilityContractXmlSerializer
    {
        /// <summary>
        /// Base XML converter; a null prefix becomes "ns", and a null manager becomes one built for
        /// prefix "ns" and the 2030.5 namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new(xmlElement, defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// The explicit prefix and manager are resolved once here and passed both to the lookup
        /// helper and to the per-item converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<UtilityContract>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetUtilityContractFromElement);
        }

        /// <summary>
        /// Nullable form of the named-child read, with the same fallbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UtilityContract? TryGetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<UtilityContract>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetUtilityContractFromElement);
        }

        /// <summary>
        /// Reads a named list of UtilityContract children.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UtilityContract> GetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<UtilityContract>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetUtilityContractFromElement);
        }

        /// <summary>
        /// Nullable form of the list read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UtilityContract>? TryGetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<UtilityContract>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetUtilityContractFromElement);
        }
    }
}
