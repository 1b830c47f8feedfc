/*
 * Reads SelmelixLoadForecastResultResponse values out of XML in four shapes: the element itself,
 * one child picked by name, an optional child, and lists of children. Every method fills in the
 * same defaults before doing anything else: the prefix "ns", and a namespace manager from
 * DefaultNamespaceManager for "ns" and "urn:ieee:std:2030.5:ns". It then either calls the type's
 * constructor directly or hands the first overload to a shared helper as the reader for each
 * element.
 */
using Torrinix.Graph; // Core Generated Extentions
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization; // Xml Serializer Extentions
namespace Torrinix.Actors.Devices.Selmelix;
    /// <summary>
    /// XML reading helpers for SelmelixLoadForecastResultResponse, in the same shape as the other
    /// message types: one element, a named child, and lists.
    /// </summary>
    public static class
#nullable disable
        SelmelixLoadForecastResultResponseXmlSerializer
#nullable restore
    {
        /// <summary>
        /// Reads xmlElement itself, not a child. A null defaultPrefix becomes "ns". A null nsmgr
        /// makes a fresh manager on every call, so a caller reading many elements can build one
        /// manager and pass it in.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return new global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse(xmlElement,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			// C# overload resolution binds the method group in the last argument to whichever
			// overload matches the helper's delegate type. The prefix and manager resolved here
			// are passed along with it.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse? TryGetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			// Takes the same arguments as the named-child read, but the return is declared
			// nullable, so callers must handle null.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse> GetSelmelixLoadForecastResultResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixLoadForecastResultResponse> TryGetSelmelixLoadForecastResultResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultResponseFromElement);
		}
	}
