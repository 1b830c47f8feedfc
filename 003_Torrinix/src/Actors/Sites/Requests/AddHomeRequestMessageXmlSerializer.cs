/*
 * Reads AddHomeRequestMessage values from XML, either from the element itself or from a named
 * child, singly or as arrays. Each method replaces a null prefix with "ns" and a null namespace
 * manager with the result of DefaultNamespaceManager for the element before any lookup. The
 * single-element reader calls the XML constructor directly. The other four methods pass that
 * reader as the factory to the shared object and array helpers, so every path builds the message
 * in the same way.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

public static class AddHomeRequestMessageXmlSerializer
{
#region Element
	/// <summary>
	/// Only this overload constructs the message itself; when both optional arguments are left out,
	/// it parses with prefix "ns" and the element's default namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeRequestMessage GetAddHomeRequestMessageFromElement(this XmlElement xmlElement,
		string?         defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeRequestMessage? GetAddHomeRequestMessageFromElement(this XmlElement        xmlElement,
														  string              propertyName,
														  string?         defaultPrefix = null,
														  XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeRequestMessage? TryGetAddHomeRequestMessageFromElement(this XmlElement        xmlElement,
															 string              propertyName,
															 string?         defaultPrefix = null,
															 XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeRequestMessageFromElement);
#endregion


#region Array
	/// <summary>
	/// Each array item is built by the single-element reader above, which the helper receives
	/// together with the already-defaulted prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeRequestMessage>? GetAddHomeRequestMessageArrayFromElement(this XmlElement xmlElement,
																string     propertyName,
																string?    defaultPrefix = null,
																XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeRequestMessage>? TryGetAddHomeRequestMessageArrayFromElement(this XmlElement xmlElement,
																   string     propertyName,
																   string?    defaultPrefix = null,
																   XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeRequestMessageFromElement);
#endregion
}
