/*
 * Extension readers that build UserSelmelixProfileRequest records from XML. The first overload
 * resolves the prefix and namespace manager and calls the internal XmlElement constructor. Every
 * other overload resolves them the same way and then passes that first overload to a generic
 * object or array helper as the per-element factory. With no optional arguments, callers get the
 * prefix "ns" and a manager from DefaultNamespaceManager for "ns" and the 2030.5 namespace.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users
{
	public static class UserSelmelixProfileRequestXmlSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest GetUserSelmelixProfileRequestFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// The ?? operators evaluate their right side only on null, so DefaultNamespaceManager
			// runs only when nsmgr is null; for example, a call with no optional arguments passes
			// "ns" and the manager returned for "ns" and urn:ieee:std:2030.5:ns, while a
			// caller-supplied manager is used untouched.
			return new UserSelmelixProfileRequest(
					xmlElement,
					defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns")
				);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest GetUserSelmelixProfileRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Prefix and manager are resolved here before the helper call, and the first overload
			// is passed as a method group for the helper's factory parameter.
			return xmlElement.GetObjectFromElement<UserSelmelixProfileRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserSelmelixProfileRequestFromElement);	
	}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static UserSelmelixProfileRequest TryGetUserSelmelixProfileRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement<UserSelmelixProfileRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserSelmelixProfileRequestFromElement);	
	}

	
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserSelmelixProfileRequest> GetUserSelmelixProfileRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Array form: the same resolved prefix, manager and factory go to
			// GetObjectArrayFromElement.
			return xmlElement.GetObjectArrayFromElement<UserSelmelixProfileRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserSelmelixProfileRequestFromElement);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<UserSelmelixProfileRequest> TryGetUserSelmelixProfileRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement<UserSelmelixProfileRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUserSelmelixProfileRequestFromElement);
		}
	}
}
