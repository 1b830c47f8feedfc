/*
 * Extension methods that read VariableResultBase values from XML elements, singly or as read-only
 * lists. Every overload turns a null prefix into "ns" and a null namespace manager into one
 * mapping "ns" to urn:ieee:std:2030.5:ns. The named and list overloads then pass those values to
 * shared lookup helpers, with the element-only GetVariableResultBaseFromElement as allocator. The
 * resolved prefix and manager reach the record constructor, which uses them to read the
 * attributeType, component and variable children.
 */
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public static partial class VariableResultBaseXmlSerializer
    {
        /// <summary>
        /// With both optional arguments omitted, the constructor receives prefix "ns" and a manager
        /// built from this element for that namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase GetVariableResultBaseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return new VariableResultBase(
                xmlElement: xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Reads a single named child; this Get form returns a non-null type, and the Try form
        /// below returns a nullable one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase GetVariableResultBaseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableResultBaseFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableResultBase? TryGetVariableResultBaseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableResultBaseFromElement);




        /// <summary>
        /// List form with the same defaults and allocator as the single-child reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableResultBase> GetVariableResultBaseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableResultBaseFromElement);

        /// <summary>
        /// Nullable list form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableResultBase>? TryGetVariableResultBaseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableResultBaseFromElement);
    }
}
