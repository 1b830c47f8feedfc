/*
 * Typed XML readers for RoleQualifier. Each extension method on XmlElement forwards to a generic
 * enum helper with RoleQualifier as the type argument. The helpers read from child elements or
 * from attributes, as one value or as a list, in a plain or a Try form. Every overload that takes
 * a prefix coalesces it, so those helpers are never handed a null prefix. No state is kept between
 * calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Authorization
{
    public static class RoleQualifierXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier GetRoleQualifierFromElement(this XmlElement element)
        {
            // The parameterless overload works on the element itself, so no prefix or namespace
            // manager is involved.
            return element.GetEnumFromElement<RoleQualifier>();
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier GetRoleQualifierFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // A null defaultPrefix becomes "ns". A call with ("qualifier", null, nsmgr) reaches
            // the helper as ("qualifier", "ns", nsmgr). The same fallback is repeated in every
            // overload below, so changing it means changing all of them.
            return element.GetEnumFromElement<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier? TryGetRoleQualifierFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // This is the nullable counterpart of the element read above, so callers check
            // HasValue before using the result.
            return element.TryGetEnumFromElement<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> GetRoleQualifierArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.GetEnumArrayFromElement<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> TryGetRoleQualifierArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetEnumArrayFromElement<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier GetRoleQualifierFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The attribute readers call the attribute-based helpers with the same argument order
            // and the same "ns" fallback as the element readers above.
            return element.GetEnumFromAttribute<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier? TryGetRoleQualifierFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetEnumFromAttribute<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> GetRoleQualifierArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.GetEnumArrayFromAttribute<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> TryGetRoleQualifierArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetEnumArrayFromAttribute<RoleQualifier>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
