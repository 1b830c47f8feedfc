/*
 * Gives extension methods that build GetStreamRequest records from JSON elements and XML elements.
 * The JSON methods call the internal constructor for a single element and otherwise hand
 * GetGetStreamRequest to shared helpers that find a named property, an optional value or an array.
 * The XML methods do the same with GetGetStreamRequestFromElement, after filling in the prefix
 * "ns" and a namespace manager for urn:ieee:std:2030.5:ns when the caller leaves them null. Get
 * forms return a non-null result type and Try forms a nullable one.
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
	/// Entry points for reading a stream request out of parsed JSON.
	/// </summary>
	public static class GetStreamRequestJsonSerializer
	{
				
		/// <summary>
		/// The element must be the request object itself, since the constructor reads "connect",
		/// "groupRoles" and "vertexType" straight from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest GetGetStreamRequest( this JsonElement element )
			=> new GetStreamRequest( element ) ;

		/// <summary>
		/// Looks up propertyName on the containing object and parses the value found there.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest GetGetStreamRequest( this JsonElement element, string propertyName )
		    => element.GetObject( propertyName, GetGetStreamRequest ) ;

		/// <summary>
		/// Nullable form of the lookup above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest? TryGetGetStreamRequest( this JsonElement element, string propertyName )
		    => element.TryGetObject( propertyName, GetGetStreamRequest ) ;
		
		
		/// <summary>
		/// Used when the element is itself an array of request objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<GetStreamRequest> GetGetStreamRequestArray( this JsonElement element )
		    => element.GetObjectArray( GetGetStreamRequest ) ;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<GetStreamRequest> GetGetStreamRequestArray( this JsonElement element, string propertyName )
		    => element.GetObjectArray( propertyName, GetGetStreamRequest ) ;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<GetStreamRequest>? TryGetGetStreamRequestArray( this JsonElement element, string propertyName )
		    => element.TryGetObjectArray( propertyName, GetGetStreamRequest ) ;
		
	}

	/// <summary>
	/// Entry points for reading a stream request out of an XML DOM element.
	/// </summary>
	public static class GetStreamRequestXmlSerializer
    {


		/// <summary>
		/// Calling this with only the element resolves children as ns:connect, ns:groupRoles and
		/// ns:vertexType, with ns bound to the message namespace.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest GetGetStreamRequestFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
			=> new GetStreamRequest( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") ) ;

		
		/// <summary>
		/// Resolves the defaults before the lookup, so the child element is parsed with the same
		/// prefix and manager used to find it.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest GetGetStreamRequestFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetStreamRequestFromElement ) ;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]public static GetStreamRequest? TryGetGetStreamRequestFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetStreamRequestFromElement ) ;
		
		
	    /// <summary>
	    /// Each array item is parsed under the one prefix and namespace manager chosen here.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<GetStreamRequest> GetGetStreamRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetStreamRequestFromElement ) ;

	    [MethodImpl(MethodImplOptions.AggressiveInlining)]public static IReadOnlyList<GetStreamRequest>? TryGetGetStreamRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		    => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetStreamRequestFromElement ) ;
    }
}
