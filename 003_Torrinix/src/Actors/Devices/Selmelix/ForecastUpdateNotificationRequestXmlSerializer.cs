/*
 * Supplies XmlElement extension methods that parse ForecastUpdateNotificationRequest values from
 * XML, singly or as arrays, required or optional. Each method first fills a missing prefix with
 * "ns" and a missing namespace manager with one from DefaultNamespaceManager for "ns" and the
 * 2030.5 namespace. The single-element overload calls the type's XML constructor directly. The
 * others pass that overload to the shared object and array helpers as the factory for each
 * element, so all paths end in one parsing entry point.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Devices.Selmelix;     // Actual file namespace


public static class ForecastUpdateNotificationRequestXmlSerializer
{
	#region GetForecastUpdateNotificationRequestFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ForecastUpdateNotificationRequest GetForecastUpdateNotificationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The prefix and the manager must agree: the fallback manager knows only "ns", so a custom
		// prefix needs a manager from the caller that binds it. The fallback is created only when
		// nsmgr is null.
		return new ForecastUpdateNotificationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ForecastUpdateNotificationRequest? GetForecastUpdateNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Looks up the named child and parses it through the single-element overload. The result
		// type is nullable.
		return xmlElement.GetObjectFromElement<ForecastUpdateNotificationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestFromElement);
	}

	#endregion


	#region TryGetForecastUpdateNotificationRequestFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ForecastUpdateNotificationRequest? TryGetForecastUpdateNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Does the same lookup through TryGetObjectFromElement instead of GetObjectFromElement.
		return xmlElement.TryGetObjectFromElement<ForecastUpdateNotificationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestFromElement);
	}

	#endregion

	#region GetForecastUpdateNotificationRequestArrayFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ForecastUpdateNotificationRequest> GetForecastUpdateNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Applies the same defaults before the shared helper collects the named children into a
		// list.
		return xmlElement.GetObjectArrayFromElement<ForecastUpdateNotificationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestFromElement);
	}
	#endregion

	#region TryGetForecastUpdateNotificationRequestArrayFromElement

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ForecastUpdateNotificationRequest>? TryGetForecastUpdateNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// This is the Try form of the array lookup, and its list result is nullable, unlike the
		// variant above.
		return xmlElement.TryGetObjectArrayFromElement<ForecastUpdateNotificationRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestFromElement);
	}

	#endregion

}
