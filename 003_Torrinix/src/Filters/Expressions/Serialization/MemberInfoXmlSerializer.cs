/*
 * Reads MemberInfo values from XML elements in the IEEE 2030.5 namespace. Each overload
 * substitutes defaults before delegating: the prefix "ns", and a manager from
 * DefaultNamespaceManager only when the caller passed none. The element-only overload feeds these
 * to the MemberInfo XML constructor. The property-name, array and Try overloads give them, with
 * that overload as the factory, to the matching FromElement helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    public static class MemberInfoXmlSerializer
    {
        /// <summary>
        /// Both optional parameters default to null so that the fallbacks below apply; passing an
        /// explicit manager skips building one on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo GetMemberInfoFromElement(
            this XmlElement xmlElement, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new MemberInfo(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo GetMemberInfoFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The fallback manager is always requested for prefix "ns", so a non-default
            // defaultPrefix should come with an nsmgr that declares it.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMemberInfoFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo? TryGetMemberInfoFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMemberInfoFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberInfo> GetMemberInfoArrayFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMemberInfoFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberInfo>? TryGetMemberInfoArrayFromElement(this XmlElement xmlElement, string propertyName, 
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The result is nullable, unlike GetMemberInfoArrayFromElement; the defaults are the
            // same.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMemberInfoFromElement);
        }
    }
}
