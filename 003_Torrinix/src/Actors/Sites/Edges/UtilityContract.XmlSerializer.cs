/*
 * Extension methods that build UtilityContract records from XML: from the element itself, from a
 * named child, or from a list of children. A missing prefix becomes "ns" and a missing namespace
 * manager becomes the element's default manager. These substitutions happen before the constructor
 * or a generic helper is reached. The named and array forms pass the element-level
 * GetUtilityContractFromElement to the helpers as the factory applied to each matched element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Edges;

/// <summary>
/// Extension helpers that build a UtilityContract from an XmlElement, defaulting the prefix to
/// "ns" and the namespace manager to the element's own.
/// </summary>
public static class UtilityContractXmlSerializer
{
	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// The defaulted prefix and manager reach the UtilityContract constructor, which uses them
		// both for the base edge fields and for its own three child elements.
		return new UtilityContract( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static UtilityContract TryGetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<UtilityContract> GetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement );
	}

	[MethodImpl( MethodImplOptions.AggressiveInlining )]
	public static IReadOnlyList<UtilityContract>? TryGetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// Only this array form and none of the single-object forms declares a nullable return.
		return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement );
	}
}
