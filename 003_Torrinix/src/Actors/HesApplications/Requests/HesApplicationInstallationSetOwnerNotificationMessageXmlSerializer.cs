/*
 * Extension methods on XmlElement that read HesApplicationInstallationSetOwnerNotificationMessage
 * values from XML. Each overload fills a missing prefix with "ns" and a missing namespace manager
 * with one that DefaultNamespaceManager builds for "ns" and "urn:ieee:std:2030.5:ns", so callers
 * can pass neither. The single-element overload constructs the message. The property, optional and
 * array overloads pass it to shared helpers as the per-element reader.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
	public static class HesApplicationInstallationSetOwnerNotificationMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage GetHesApplicationInstallationSetOwnerNotificationMessageFromElement(
			this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// A prefix or manager the caller supplies wins over these defaults. Each call without
			// a manager builds a new one, so pass one in when reading many elements.
			return new HesApplicationInstallationSetOwnerNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage GetHesApplicationInstallationSetOwnerNotificationMessageFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The prefix and manager handed to the helper are already non-null.
			return xmlElement.GetObjectFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationInstallationSetOwnerNotificationMessageFromElement);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallationSetOwnerNotificationMessage? TryGetHesApplicationInstallationSetOwnerNotificationMessageFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The result is declared nullable, unlike the overload above, so callers must handle a
			// null message.
			return xmlElement.TryGetObjectFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationInstallationSetOwnerNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallationSetOwnerNotificationMessage> GetHesApplicationInstallationSetOwnerNotificationMessageArrayFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// One resolved prefix and manager are passed once for the whole list.
			return xmlElement.GetObjectArrayFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationInstallationSetOwnerNotificationMessageFromElement);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallationSetOwnerNotificationMessage> TryGetHesApplicationInstallationSetOwnerNotificationMessageArrayFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// This is the optional counterpart of the array read. Its return type is declared
			// non-nullable, so callers get a list rather than null.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationInstallationSetOwnerNotificationMessageFromElement);
		}
	}
}
