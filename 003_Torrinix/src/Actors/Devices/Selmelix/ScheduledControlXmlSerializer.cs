/*
 * Builds ScheduledControl objects from XML elements through extension methods on XmlElement. When
 * the caller passes null, each overload falls back to the prefix "ns" and to a namespace manager
 * from DefaultNamespaceManager for the "urn:ieee:std:2030.5:ns" URI, so a caller reading a plain
 * document does not have to set one up. The first overload builds directly from the element it is
 * given. The property-name overloads pass that first overload as a delegate to shared helpers,
 * which locate the named child element or elements; the Try forms declare nullable results.
 */
namespace Torrinix.Actors.Devices.Selmelix;

using Torrinix.Graph;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Provides extension methods for reading <see cref="ScheduledControl"/>
/// from XML.
/// </summary>
public static class ScheduledControlXmlSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static ScheduledControl GetScheduledControlFromElement( this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		// The fallback manager is always built from the literal "ns", not from defaultPrefix. A
		// caller who passes a different prefix without supplying its own nsmgr therefore gets a
		// manager created for "ns" only.
		return new ScheduledControl( xmlElement,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static ScheduledControl GetScheduledControlFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		// The method group is the reader the helper applies to the element it finds by
		// propertyName, reusing the prefix and manager resolved here.
		return xmlElement.GetObjectFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetScheduledControlFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static ScheduledControl? TryGetScheduledControlFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.TryGetObjectFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetScheduledControlFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<ScheduledControl> GetScheduledControlArrayFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.GetObjectArrayFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetScheduledControlFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<ScheduledControl>? TryGetScheduledControlArrayFromElement( this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	{
		return xmlElement.TryGetObjectArrayFromElement( propertyName,
			defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetScheduledControlFromElement );
	}
}
