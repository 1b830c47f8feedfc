using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;


#pragma warning disable CS0105
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable CS1570
#pragma warning disable CS1574
#pragma warning disable CS1587
#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS8633
#nullable enable

namespace Torrinix.Filters
{
    /// <summary>
    /// Provides a set of static methods for XML deserialization of <see cref="Grouping"/> and other related types.
    /// </summary>
    public static class GroupingXmlSerializer
    {


        /// <summary>Deserializes the specified <paramref name="xmlElement" /> into a new instance of the <see cref="Grouping" /> class.</summary>
        /// <param name="xmlElement">The <see cref="XmlElement" /> itself which stores the object we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="Grouping" /> that represents the content of this XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping GetGroupingFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A null prefix becomes "ns" and a null manager becomes the element's own
            // DefaultNamespaceManager(). That means the constructor always receives both values,
            // even when a caller passes neither. The other overloads hand this method in as the
            // allocator, so their child elements are built through these same fallbacks.
            return new Grouping(xmlElement, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: (nsmgr ?? xmlElement.DefaultNamespaceManager()));
        }


        /// <summary>Deserializes the XmlElement specified by <paramref name="propertyName" /> into a new instance of the <see cref="Grouping" /> class.</summary>
        /// <param name="xmlElement">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the object we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="Grouping" /> that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping GetGroupingFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The fallbacks are applied here and again inside the allocator. Because both use "ns"
            // and the same element's default manager, the two agree unless a caller supplies its
            // own values. Those supplied values then reach the child lookup done by
            // GetObjectFromElement.
            return xmlElement.GetObjectFromElement<Grouping>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: (nsmgr ?? xmlElement.DefaultNamespaceManager()), allocator: GetGroupingFromElement);
        }


        /// <summary>Deserializes the XmlElement specified by <paramref name="propertyName" />, if present, into a new instance of the <see cref="Grouping" /> class.</summary>
        /// <param name="xmlElement">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the object we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="Grouping" /> that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Grouping TryGetGroupingFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional form of the named lookup, with the same prefix and manager
            // fallbacks. Its return type is non-nullable Grouping, so an absent child comes back
            // as whatever TryGetObjectFromElement returns.
            return xmlElement.TryGetObjectFromElement<Grouping>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: (nsmgr ?? xmlElement.DefaultNamespaceManager()), allocator: GetGroupingFromElement);
        }


        /// <summary>Deserializes the <see cref="XmlElement" /> specified by <paramref name="propertyName" /> into a collection of <see cref="Grouping" /> objects.</summary>
        /// <param name="xmlElement">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the collection of objects we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A collection of <see cref="Grouping"/> objects that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Grouping> GetGroupingArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This overload has no version without a property name. The list is always read from a
            // named child of xmlElement, with each entry built by GetGroupingFromElement.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: (nsmgr ?? xmlElement.DefaultNamespaceManager()), allocator: GetGroupingFromElement);
        }


        /// <summary>Deserializes the <see cref="XmlElement" /> specified by <paramref name="propertyName" />, if present, into a collection of <see cref="Grouping" /> objects.</summary>
        /// <param name="xmlElement">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the collection of objects we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A collection of <see cref="Grouping"/> objects that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Grouping> TryGetGroupingArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the optional list form, with the same fallbacks as the required list form.
            // The result type is non-nullable, so an absent child reaches callers as whatever
            // TryGetObjectArrayFromElement returns.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: (nsmgr ?? xmlElement.DefaultNamespaceManager()), allocator: GetGroupingFromElement);
        }


    }

}
