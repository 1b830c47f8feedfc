/*
 * Extension methods that build Device records from XML: from the element itself, from a named
 * child, or from a list of children. Every overload first replaces a missing prefix with "ns" and
 * a missing namespace manager with the one derived from the element. As a result, neither the
 * Device constructor nor the generic helpers receive null for either value. The named and array
 * forms pass the element-level GetDeviceFromElement to those helpers as the per-item factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Edges;

/// <summary>
/// Extension helpers that build a Device from an XmlElement, defaulting the prefix to "ns" and
/// the namespace manager to the element's own.
/// </summary>
public static class DeviceXmlSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Passing null for either optional argument is the same as omitting it, because both fall
		// back through the null-coalescing operator.
		return new Device( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device GetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static Device TryGetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Unlike GetDeviceArrayFromElement, this form's return type allows null, and that is its
		// only difference in signature.
		return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceFromElement );
	}
}
