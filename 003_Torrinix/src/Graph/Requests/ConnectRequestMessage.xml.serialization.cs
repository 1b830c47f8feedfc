/*
 * Gives extension methods that build ConnectRequestMessage instances from JSON elements and XML
 * elements. Each JSON method either parses the element itself through the internal constructor or
 * hands GetConnectRequestMessage to a shared helper that finds a named property, a list or an
 * optional value. The XML methods work the same way, but first fill in a prefix and a namespace
 * manager when the caller passes none. The single-element parsers are what every named, optional
 * and array variant feeds into the shared helpers.
 */
using System.Runtime.CompilerServices ;
using System.Text.Json ;
using System.Xml ;
using System.Xml.Serialization;
using System.Xml.XPath;
using Torrinix.Text.Json ;
using System.Collections.Generic;


namespace Torrinix.Graph.Requests
{
#nullable enable
	/// <summary>
	/// Readers for JSON input; the element given must already be the message object or the object
	/// that holds it.
	/// </summary>
	public static class ConnectRequestMessageJsonSerializer
	{
				
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage GetConnectRequestMessage( this JsonElement element )
			=> new ConnectRequestMessage( element ) ;

		/// <summary>
		/// Reads the object stored under propertyName and parses it through the method above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage GetConnectRequestMessage( this JsonElement element, string propertyName )
		    => element.GetObject( propertyName, GetConnectRequestMessage ) ;

		/// <summary>
		/// Optional form: its result may be null, unlike the plain Get form.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage? TryGetConnectRequestMessage( this JsonElement element, string propertyName )
		    => element.TryGetObject( propertyName, GetConnectRequestMessage ) ;
		
		
		/// <summary>
		/// The element itself is the array; each entry is parsed with GetConnectRequestMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<ConnectRequestMessage> GetConnectRequestMessageArray( this JsonElement element )
		    => element.GetObjectArray( GetConnectRequestMessage ) ;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<ConnectRequestMessage> GetConnectRequestMessageArray( this JsonElement element, string propertyName )
		    => element.GetObjectArray( propertyName, GetConnectRequestMessage ) ;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<ConnectRequestMessage>? TryGetConnectRequestMessageArray( this JsonElement element, string propertyName )
		    => element.TryGetObjectArray( propertyName, GetConnectRequestMessage ) ;
		
	}

	/// <summary>
	/// Readers for XML input that default the prefix to "ns" and the namespace manager to one that
	/// binds "ns" to urn:ieee:std:2030.5:ns.
	/// </summary>
	public static class ConnectRequestMessageXmlSerializer
    {


		/// <summary>
		/// With neither optional argument given, it reads child elements as ns:name, with ns bound
		/// to the message namespace.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage GetConnectRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
			=> new ConnectRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") ) ;

		
		/// <summary>
		/// Both defaults are applied once here and passed to the helper, so the nested parse uses
		/// the same prefix and manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage GetConnectRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectRequestMessageFromElement ) ;

		/// <summary>
		/// Optional form of the lookup above, whose result may be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static ConnectRequestMessage? TryGetConnectRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectRequestMessageFromElement ) ;
		
		
	    /// <summary>
	    /// Array forms pass the same defaults, so every item is parsed under one prefix and
	    /// namespace manager.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<ConnectRequestMessage> GetConnectRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectRequestMessageFromElement ) ;

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<ConnectRequestMessage>? TryGetConnectRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectRequestMessageFromElement ) ;
    }
}
