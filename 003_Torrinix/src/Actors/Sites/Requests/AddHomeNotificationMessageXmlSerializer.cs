/*
 * Reads AddHomeNotificationMessage values from XML elements, singly or as arrays, taken from the
 * element itself or looked up by property name. Every method fills in the same defaults before
 * doing any work: a null prefix becomes "ns", and a null namespace manager becomes the one
 * DefaultNamespaceManager returns for the element. The property and array forms then pass the
 * single-element reader to a shared helper as the factory, so each path ends in the internal XML
 * constructor.
 */
namespace Torrinix.Actors.Sites.Requests;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

public static class AddHomeNotificationMessageXmlSerializer
{
#region Element
	/// <summary>
	/// Example: calling xmlElement.GetAddHomeNotificationMessageFromElement() with no arguments
	/// builds the message with prefix "ns" and the element's default namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeNotificationMessage GetAddHomeNotificationMessageFromElement(this XmlElement xmlElement,
		string?         defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeNotificationMessage? GetAddHomeNotificationMessageFromElement(this XmlElement        xmlElement,
														  string              propertyName,
														  string?         defaultPrefix = null,
														  XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeNotificationMessage? TryGetAddHomeNotificationMessageFromElement(this XmlElement        xmlElement,
															 string              propertyName,
															 string?         defaultPrefix = null,
															 XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeNotificationMessageFromElement);
#endregion


#region Array
	/// <summary>
	/// The defaults are resolved before the helper is called, so the helper never receives a null
	/// prefix or a null namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeNotificationMessage>? GetAddHomeNotificationMessageArrayFromElement(this XmlElement xmlElement,
																string     propertyName,
																string?    defaultPrefix = null,
																XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeNotificationMessage>? TryGetAddHomeNotificationMessageArrayFromElement(this XmlElement xmlElement,
																   string     propertyName,
																   string?    defaultPrefix = null,
																   XmlNamespaceManager? nsmgr    = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHomeNotificationMessageFromElement);
#endregion
}
