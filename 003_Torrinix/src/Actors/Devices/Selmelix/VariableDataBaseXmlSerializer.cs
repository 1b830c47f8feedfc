/*
 * Extension methods that read VariableDataBase values from XML elements, singly or as lists. Every
 * overload fills in the same defaults before any work: prefix "ns" and a namespace manager mapping
 * "ns" to urn:ieee:std:2030.5:ns. Every named or list overload passes the element-only
 * GetVariableDataBaseFromElement as allocator, so each element found is built by the
 * VariableDataBase XML constructor. Get forms return non-null types and Try forms return nullable
 * ones.
 */
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public static partial class VariableDataBaseXmlSerializer
    {
        /// <summary>
        /// Builds from the element itself; a prefix and manager supplied by the caller are passed
        /// through unchanged and are not checked against each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase GetVariableDataBaseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return new VariableDataBase(
                xmlElement: xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Named lookup of one child; the defaults are resolved here once and then passed to the
        /// shared helper along with the allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase GetVariableDataBaseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableDataBaseFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase? TryGetVariableDataBaseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableDataBaseFromElement);




        /// <summary>
        /// List form: the shared helper receives the same prefix, manager and allocator and returns
        /// a read-only list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableDataBase> GetVariableDataBaseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableDataBaseFromElement);

        /// <summary>
        /// Nullable list form with identical defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableDataBase>? TryGetVariableDataBaseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetVariableDataBaseFromElement);
    }
}
