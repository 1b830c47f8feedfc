/*
 * Reads SelmelixGroup values from XML as extension methods on XmlElement, built like the request
 * helpers. A null prefix or manager falls back to "ns" or the element's default manager, and every
 * named, Try or array read passes the element-level reader to the generic Torrinix lookups.
 */
using Torrinix.Actors.Groups.Requests;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups
{
    public static class SelmelixGroupXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGroup GetSelmelixGroupFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the only place these helpers build a SelmelixGroup from XML, and every other
            // method here leads into it.
            return new SelmelixGroup(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGroup GetSelmelixGroupFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The prefix and manager worked out here are passed along with
            // GetSelmelixGroupFromElement, which receives them already filled in.
            return xmlElement.GetObjectFromElement<SelmelixGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupFromElement);
        }

        /// <summary>
        /// Uses the same defaults as the strict overload and returns whatever
        /// TryGetObjectFromElement yields for an absent child without changing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGroup TryGetSelmelixGroupFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<SelmelixGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupFromElement);
        }

        /// <summary>
        /// Example: xmlElement.GetSelmelixGroupArrayFromElement("items") runs with prefix "ns" and
        /// the manager of xmlElement, the parent, not of any child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGroup> GetSelmelixGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<SelmelixGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupFromElement);
        }

        /// <summary>
        /// Try counterpart of the array read, the same apart from the lookup it uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGroup> TryGetSelmelixGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<SelmelixGroup>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGroupFromElement);
        }
    }
}
