/*
 * Extension readers that build UserPushNotificationUnregisterRequest records from XML elements.
 * Each method first replaces a null prefix with "ns" and a null namespace manager with one from
 * DefaultNamespaceManager for the 2030.5 namespace. The first overload then calls the internal
 * XmlElement constructor, and the named, Try and array overloads give that overload to the generic
 * object helpers as the factory for each element those helpers pick.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users
{
	public static class UserPushNotificationUnregisterRequestXmlSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequestFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// The given element must be the request element itself, since the constructor reads
			// installationId beneath it; for example, when called with only xmlElement, the
			// constructor receives "ns" and whatever manager DefaultNamespaceManager returns.
			return new UserPushNotificationUnregisterRequest(
					xmlElement,
					defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns")
				);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Passes this class's element reader as the factory after resolving prefix and
			// manager, so GetObjectFromElement never receives a null prefix.
			return xmlElement.GetObjectFromElement<UserPushNotificationUnregisterRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterRequestFromElement);	
	}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserPushNotificationUnregisterRequest TryGetUserPushNotificationUnregisterRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement<UserPushNotificationUnregisterRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterRequestFromElement);	
	}

	
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Array form of the named reader; the resolved prefix, manager and factory are passed
			// on unchanged.
			return xmlElement.GetObjectArrayFromElement<UserPushNotificationUnregisterRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterRequestFromElement);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserPushNotificationUnregisterRequest> TryGetUserPushNotificationUnregisterRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Try counterpart of the array reader, with identical argument handling.
			return xmlElement.TryGetObjectArrayFromElement<UserPushNotificationUnregisterRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserPushNotificationUnregisterRequestFromElement);
		}
	}
}
