/*
 * Reads AddSelmelixRequestMessage from XML, either from the element itself or from a named child,
 * one at a time or as arrays. The element reader calls the internal XML constructor. That
 * constructor first reads the device from the "request" child, using the same prefix and namespace
 * manager, and then reads the base request fields. The named and array forms pass that reader to
 * shared helpers as the factory.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

/// <summary>
/// XML readers for AddSelmelixRequestMessage, using the same "ns" and default namespace manager
/// fallbacks as the other serializers.
/// </summary>
public static class AddSelmelixRequestMessageXmlSerializer
{
#region Element
	/// <summary>
	/// Example: with defaultPrefix left null, "ns" is passed to the constructor, which also uses it
	/// to look up the "request" device child.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage GetAddSelmelixRequestMessageFromElement(this XmlElement xmlElement,
		string?         defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage? GetAddSelmelixRequestMessageFromElement(this XmlElement        xmlElement,
														  string              propertyName,
														  string?         defaultPrefix = null,
														  XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddSelmelixRequestMessage? TryGetAddSelmelixRequestMessageFromElement(this XmlElement        xmlElement,
															 string              propertyName,
															 string?         defaultPrefix = null,
															 XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixRequestMessageFromElement);
#endregion


#region Array
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddSelmelixRequestMessage>? GetAddSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement,
																string     propertyName,
																string?    defaultPrefix = null,
																XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixRequestMessageFromElement);

	/// <summary>
	/// The defaults are resolved before the helper call, so the helper receives a non-null prefix
	/// and a non-null namespace manager even when the caller supplies neither.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddSelmelixRequestMessage>? TryGetAddSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement,
																   string     propertyName,
																   string?    defaultPrefix = null,
																   XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddSelmelixRequestMessageFromElement);
#endregion
}
