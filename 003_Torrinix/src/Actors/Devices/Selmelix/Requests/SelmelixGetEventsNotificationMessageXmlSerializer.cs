/*
 * Reads SelmelixGetEventsNotificationMessage values out of XML elements. The element overload
 * constructs the message directly. The four property-name overloads pass that overload as a
 * delegate, along with the property name, to shared Get/TryGet helpers that return one object or a
 * list. Every overload replaces a null prefix with "ns", and a null namespace manager with one
 * from DefaultNamespaceManager that maps "ns" to the 2030.5 namespace, so callers can omit both.
 */
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// Extension methods that read SelmelixGetEventsNotificationMessage values from IEEE 2030.5
	/// XML, each with the "ns" prefix and 2030.5 namespace as defaults.
	/// </summary>
	public static class SelmelixGetEventsNotificationMessageXmlSerializer
	{
		/// <summary>
		/// Per-element reader used as the callback by the other four overloads; it parses the
		/// element it is given, not a named child of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetEventsNotificationMessage GetSelmelixGetEventsNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return new SelmelixGetEventsNotificationMessage
			(
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetEventsNotificationMessage GetSelmelixGetEventsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Defaults are resolved before the helper runs, so the helper never receives a null
			// prefix; the reader overload above is the callback it is handed for the named
			// property.
			return xmlElement.GetObjectFromElement
			(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetSelmelixGetEventsNotificationMessageFromElement
			);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetEventsNotificationMessage TryGetSelmelixGetEventsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Same property lookup as the Get overload, but through TryGetObjectFromElement; the
			// callback and the defaults are identical.
			return xmlElement.TryGetObjectFromElement
			(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetSelmelixGetEventsNotificationMessageFromElement
			);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixGetEventsNotificationMessage> GetSelmelixGetEventsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Returns a read-only list built by the array helper from the named property, using
			// the same per-element reader.
			return xmlElement.GetObjectArrayFromElement
			(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetSelmelixGetEventsNotificationMessageFromElement
			);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixGetEventsNotificationMessage> TryGetSelmelixGetEventsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Try form of the list read; only the helper differs from the overload above.
			return xmlElement.TryGetObjectArrayFromElement
			(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetSelmelixGetEventsNotificationMessageFromElement
			);
		}
	}
}
