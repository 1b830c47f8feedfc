/*
 * Extension methods that build AddSelmelixGroupRequest values from XML, whether from the element
 * itself, a named child, or lists. Each method resolves a prefix, defaulting to "ns", and a
 * namespace manager. When no manager is given, DefaultNamespaceManager builds one from the element
 * that binds "ns" to urn:ieee:std:2030.5:ns. The element-only method passes both values to the
 * record's internal XML constructor. The other methods pass them, with that method as the
 * converter, to the shared element helpers.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Groups;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Extension methods that read AddSelmelixGroupRequest values from XML, singly or as lists.
    /// </summary>
    public static class AddSelmelixGroupRequestXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddSelmelixGroupRequest GetAddSelmelixGroupRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// The prefix resolved here reaches the constructor, but the constructor reads its
			// selmelixGroup child with an empty prefix and uses only nsmgr, so a caller's
			// defaultPrefix does not change that lookup.
			return new AddSelmelixGroupRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixGroupRequest GetAddSelmelixGroupRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// Passing a manager saves building a new one through DefaultNamespaceManager on every
			// call.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixGroupRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixGroupRequest TryGetAddSelmelixGroupRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixGroupRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixGroupRequest> GetAddSelmelixGroupRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixGroupRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixGroupRequest> TryGetAddSelmelixGroupRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// This resolves the prefix and manager the same way as the other methods before
			// delegating, so changing the default prefix or namespace means editing each of these
			// expressions.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixGroupRequestFromElement);
        }
    }
}
