/*
 * Extension methods that build SelmelixActivityLogAddNotificationMessage instances from a
 * JsonElement or an XmlElement, either one object or a read-only list. Every overload ends in the
 * single-element method that calls the message's constructor. The other overloads pass that method
 * as a delegate to the generic GetObject, TryGetObject, GetObjectArray and TryGetObjectArray
 * helpers (or their FromElement forms), so constructing an object happens in one place. The XML
 * overloads first turn a null prefix into "ns" and a null namespace manager into one bound to "ns"
 * and the urn namespace, then hand both on.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Kiota.Abstractions;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// JSON serialization helpers for the SelmelixActivityLogAddNotificationMessage class.
	/// </summary>
	public static class SelmelixActivityLogAddNotificationMessageJsonSerializer
	{
		/// <summary>
		/// Base factory that the other JSON overloads pass as their per-element converter; the
		/// constructor reads the object data from the element it is given.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage GetSelmelixActivityLogAddNotificationMessage( this JsonElement element )
		{
			return new SelmelixActivityLogAddNotificationMessage( element );
		}

		/// <summary>
		/// Finds the property named propertyName and converts its value through the factory above;
		/// what happens when the property is absent is decided inside GetObject.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage GetSelmelixActivityLogAddNotificationMessage( this JsonElement element, string propertyName )
		{
			return element.GetObject( propertyName, GetSelmelixActivityLogAddNotificationMessage );
		}

		/// <summary>
		/// Differs from the overload above only in calling TryGetObject instead of GetObject, so
		/// its handling of a missing property comes from that helper.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage TryGetSelmelixActivityLogAddNotificationMessage( this JsonElement element, string propertyName )
		{
			return element.TryGetObject( propertyName, GetSelmelixActivityLogAddNotificationMessage );
		}

		/// <summary>
		/// Treats the element itself as the array and converts each item with the single-object
		/// factory.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixActivityLogAddNotificationMessage> GetSelmelixActivityLogAddNotificationMessageArray( this JsonElement element )
		{
			return element.GetObjectArray( GetSelmelixActivityLogAddNotificationMessage );
		}

		/// <summary>
		/// Same as the overload above, except the array is taken from the named property instead of
		/// the element itself.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixActivityLogAddNotificationMessage> GetSelmelixActivityLogAddNotificationMessageArray( this JsonElement element, string propertyName )
		{
			return element.GetObjectArray( propertyName, GetSelmelixActivityLogAddNotificationMessage );
		}

		/// <summary>
		/// The Try form of the named-array read; only the helper called differs from the Get form.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixActivityLogAddNotificationMessage> TryGetSelmelixActivityLogAddNotificationMessageArray( this JsonElement element, string propertyName )
		{
			return element.TryGetObjectArray( propertyName, GetSelmelixActivityLogAddNotificationMessage );
		}
	}

	/// <summary>
	/// XML serialization helpers for the SelmelixActivityLogAddNotificationMessage class.
	/// </summary>
	public static class SelmelixActivityLogAddNotificationMessageXmlSerializer
	{
		/// <summary>
		/// Base XML factory, and the delegate passed to every other XML overload below.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage GetSelmelixActivityLogAddNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// With no optional arguments, the prefix becomes "ns" and the manager comes from
			// DefaultNamespaceManager("ns", the urn namespace); the constructor receives both for
			// its own lookups.
			return new SelmelixActivityLogAddNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage GetSelmelixActivityLogAddNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// The defaults are resolved here, before the call. The helper therefore gets a
			// concrete prefix and manager along with the factory.
			return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixActivityLogAddNotificationMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixActivityLogAddNotificationMessage TryGetSelmelixActivityLogAddNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// Same as the overload above except that TryGetObjectFromElement is called, so
			// behaviour on a missing element follows that helper.
			return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixActivityLogAddNotificationMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixActivityLogAddNotificationMessage> GetSelmelixActivityLogAddNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// Reads a list from the child named propertyName and converts each item with the base
			// XML factory, using the same defaulted prefix and manager.
			return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixActivityLogAddNotificationMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixActivityLogAddNotificationMessage> TryGetSelmelixActivityLogAddNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixActivityLogAddNotificationMessageFromElement );
		}
	}

}
