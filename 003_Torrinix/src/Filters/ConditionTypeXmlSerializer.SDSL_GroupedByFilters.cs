using System.Collections.Generic;
using System.Linq;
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
    /// Provides a set of static methods for XML deserialization of <see cref="ConditionType"/> and other related types.
    /// </summary>
    public static class ConditionTypeXmlSerializer
    {


        /// <summary>Gets the <see cref="ConditionType"/> enumeration value that is interpreted from this <see cref="XmlElement" /> object.</summary>
        /// <param name="element">The <see cref="XmlElement" /> object that is to convert to a <see cref="ConditionType"/> object.</param>
        /// <returns>A new instance of <see cref="ConditionType" /> that represents the content of this XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType GetConditionTypeFromElement(this XmlElement element)
        {
            // No prefix or namespace manager is passed, so this reads the element's own content
            // rather than looking up a child node. It is the only overload in this class that
            // ignores both the "ns" fallback and any nsmgr.
            return element.GetEnumFromElement<ConditionType>();
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the <see cref="XmlElement" /> specified by <paramref name="propertyName" />.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the value we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="ConditionType" /> that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType GetConditionTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The parameter types here are non-nullable, yet null is still checked at run time: a
            // null prefix becomes "ns". A null nsmgr is passed through unchanged, because unlike
            // the Grouping readers there is no fallback to DefaultNamespaceManager(). Callers must
            // therefore supply the manager themselves.
            return element.GetEnumFromElement<ConditionType>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the <see cref="XmlElement" /> specified by <paramref name="propertyName" />, if present.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the value we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="ConditionType" /> that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType? TryGetConditionTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the optional child-element form. It returns null when the helper finds
            // nothing, so callers can tell a missing child from a default value.
            return element.TryGetEnumFromElement<ConditionType>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> values that are deserialized from the <see cref="XmlElement" /> specified by <paramref name="propertyName" />.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the collection of enumeration values we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType> GetConditionTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Only the prefix gets a fallback. The nsmgr is forwarded as given, so the lookup
            // depends entirely on the caller's manager.
            return element.GetEnumArrayFromElement<ConditionType>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> values that are deserialized from the <see cref="XmlElement" /> specified by <paramref name="propertyName" />, if present.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the child element we are to deserialize.</param>
        /// <param name="propertyName">The local name of the node which stores the collection of enumeration values we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the XML element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType>? TryGetConditionTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The nullable result separates an absent child from an empty list. The prefix and
            // manager are handled the same way as in the required form.
            return element.TryGetEnumArrayFromElement<ConditionType>(propertyName, defaultPrefix: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the XML attribute specified by <paramref name="propertyName" />.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the object we are to deserialize.</param>
        /// <param name="propertyName">The name of the XML attribute which stores the enumeration we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="ConditionType" /> that represents the content of the XML attribute.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType GetConditionTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The value is read from an attribute of element, not from a child node. The prefix
            // fallback still applies, and how it affects attribute name resolution is decided by
            // GetEnumFromAttribute.
            return element.GetEnumFromAttribute<ConditionType>(propertyName, namespaceName: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> that is deserialized from the XML attribute specified by <paramref name="propertyName" />, if present.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the object we are to deserialize.</param>
        /// <param name="propertyName">The name of the XML attribute which stores the object we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of <see cref="ConditionType" /> that represents the content of the XML attribute.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConditionType? TryGetConditionTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the optional attribute form. It returns a nullable ConditionType, so a
            // missing attribute can be reported as null.
            return element.TryGetEnumFromAttribute<ConditionType>(propertyName, namespaceName: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> values that are deserialized from the XML attribute specified by <paramref name="propertyName" />.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the object we are to deserialize.</param>
        /// <param name="propertyName">The name of the XML attribute which stores the collection of enumeration values we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the XML attribute.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType> GetConditionTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // A single attribute supplies the whole list. How its text is split into values is
            // decided by GetEnumArrayFromAttribute.
            return element.GetEnumArrayFromAttribute<ConditionType>(propertyName, namespaceName: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


        /// <summary>Gets the <see cref="ConditionType"/> values that are deserialized from the XML attribute specified by <paramref name="propertyName" />, if present.</summary>
        /// <param name="element">The <see cref="XmlElement" /> which stores the object we are to deserialize.</param>
        /// <param name="propertyName">The name of the XML attribute which stores the collection of enumeration values we are to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to be used for unqualified element names.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager" /> that provides the namespace context for prefix handling.</param>
        /// <returns>A new instance of a collection of <see cref="ConditionType" /> objects that represents the content of the XML attribute.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConditionType>? TryGetConditionTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The nullable result lets an absent attribute be told apart from one present with no
            // values. The nsmgr is forwarded without any fallback, as in every other overload in
            // this class.
            return element.TryGetEnumArrayFromAttribute<ConditionType>(propertyName, namespaceName: (defaultPrefix ?? "ns"), nsmgr: nsmgr);
        }


    }

}
