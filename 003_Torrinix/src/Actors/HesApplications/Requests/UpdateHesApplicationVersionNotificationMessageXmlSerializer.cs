/*
 * Extension methods that read UpdateHesApplicationVersionNotificationMessage values out of
 * XmlElement nodes. Every method resolves its inputs first: a null prefix becomes "ns", and a null
 * namespace manager becomes one from DefaultNamespaceManager that binds "ns" to the namespace URI.
 * That call runs only when nsmgr is null. The direct overload calls the type's XML constructor,
 * and the others give the FromElement method group to a generic helper that finds the named child
 * or children. The Try variants return nullable results.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

public static class UpdateHesApplicationVersionNotificationMessageXmlSerializer
{
	/// <summary>
	/// Example: passing a manager but no prefix keeps that manager and still sets the prefix to
	/// "ns", because each default is decided on its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage GetUpdateHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Finds the child named propertyName and converts it with the element overload, using the
	/// resolved prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage GetUpdateHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationVersionNotificationMessageFromElement);

	/// <summary>
	/// Nullable variant, so a missing child can come back as null from the helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesApplicationVersionNotificationMessage? TryGetUpdateHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationVersionNotificationMessageFromElement);

	/// <summary>
	/// Gathers the children under propertyName and converts each one with the element overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesApplicationVersionNotificationMessage> GetUpdateHesApplicationVersionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationVersionNotificationMessageFromElement);

	/// <summary>
	/// Nullable counterpart of the array read, with the same default resolution.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesApplicationVersionNotificationMessage>? TryGetUpdateHesApplicationVersionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationVersionNotificationMessageFromElement);
}
