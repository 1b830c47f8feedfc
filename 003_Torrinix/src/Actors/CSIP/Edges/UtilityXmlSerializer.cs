/*
 * Extension methods that build Utility records from XmlElement nodes in the IEEE 2030.5 namespace.
 * Every overload fills missing arguments the same way: it uses the prefix "ns" and builds a
 * manager from the element, passing "ns" and urn:ieee:std:2030.5:ns.
 * GetUtilityFromElement(XmlElement, ...) calls the internal Utility XML constructor. The
 * named-child and array overloads hand that method to the shared FromElement helpers together with
 * the resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Edges
{
    public static class UtilityXmlSerializer
    {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility GetUtilityFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return new Utility(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility GetUtilityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// The defaults are resolved here, before the helper runs, so the helper is never given
			// a null prefix or manager.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Utility TryGetUtilityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Utility> GetUtilityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Utility> TryGetUtilityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUtilityFromElement);
		}
	}
}
