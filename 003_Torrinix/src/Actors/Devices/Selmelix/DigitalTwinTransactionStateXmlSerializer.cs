/*
 * Extension methods that build DigitalTwinTransactionState values from XML elements, either
 * singly, by child name or as arrays. Each method uses the prefix ns when none is given. When no
 * namespace manager is given, it builds one that binds ns to the 2030.5 namespace. It then either
 * calls the internal XML constructor or hands the single-element reader to a shared generic
 * helper.
 */
#pragma warning disable CS8669

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class DigitalTwinTransactionStateXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState GetDigitalTwinTransactionStateFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The fallback manager is built for the prefix ns even when defaultPrefix names
            // another prefix. A caller that uses its own prefix should therefore pass a manager
            // that binds it.
            return new DigitalTwinTransactionState(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState GetDigitalTwinTransactionStateFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.GetObjectFromElement<DigitalTwinTransactionState>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinTransactionStateFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinTransactionState? TryGetDigitalTwinTransactionStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.TryGetObjectFromElement<DigitalTwinTransactionState>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinTransactionStateFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinTransactionState> GetDigitalTwinTransactionStateArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<DigitalTwinTransactionState>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinTransactionStateFromElement);
        /// <summary>
        /// The Try variants return results that can be null, while the Get variants return plain
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinTransactionState>? TryGetDigitalTwinTransactionStateArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<DigitalTwinTransactionState>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinTransactionStateFromElement);
    }
}
