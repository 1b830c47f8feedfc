/*
 * Extension methods that read TariffResponseMessage values out of XML elements, mirroring the JSON
 * helpers. GetTariffResponseMessageFromElement(XmlElement, ...) builds one through the type's XML
 * constructor. The named-child and array overloads pass it as the factory to shared lookup
 * helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Responses
{
	public static class TariffResponseMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage GetTariffResponseMessageFromElement(this XmlElement xmlElement,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// A null prefix becomes "ns" and a null manager becomes the element's
			// DefaultNamespaceManager, so calling with only the element still gives the
			// constructor both values.
			return new TariffResponseMessage(xmlElement, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage GetTariffResponseMessageFromElement(this XmlElement xmlElement,
			string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Defaults are filled in before the shared lookup sees them, the same way as in the
			// overload above.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTariffResponseMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponseMessage TryGetTariffResponseMessageFromElement(this XmlElement xmlElement,
			string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTariffResponseMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponseMessage> GetTariffResponseMessageArrayFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
		{
			// The two array overloads differ only in using the Get or Try lookup; both resolve
			// defaults the same way.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTariffResponseMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponseMessage> TryGetTariffResponseMessageArrayFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTariffResponseMessageFromElement);
		}
	}
}
