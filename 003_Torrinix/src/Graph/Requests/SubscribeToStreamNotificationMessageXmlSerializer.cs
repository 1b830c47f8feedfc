/*
 * Extension methods on XmlElement that build SubscribeToStreamNotificationMessage records from
 * 2030.5 XML. The first overload calls the record's internal XML constructor. The named-child and
 * array overloads pass that overload as the converter to the shared GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement and TryGetObjectArrayFromElement helpers.
 * Every method replaces a null prefix with "ns" and a null namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to "urn:ieee:std:2030.5:ns", so callers may leave both
 * out.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

public static class SubscribeToStreamNotificationMessageXmlSerializer
{
	#region GetSubscribeToStreamNotificationMessageFromElement
	
	/// <summary>
	/// This is the base conversion the other overloads hand to the helpers. Passing an nsmgr in
	/// avoids asking DefaultNamespaceManager again for each element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage GetSubscribeToStreamNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		// Only null triggers the fallbacks; an explicitly passed empty prefix reaches the
		// constructor unchanged.
		return new SubscribeToStreamNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage GetSubscribeToStreamNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamNotificationMessageFromElement);
	}

	/// <summary>
	/// It takes the same arguments as the overload above and differs only in calling
	/// TryGetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamNotificationMessage TryGetSubscribeToStreamNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamNotificationMessageFromElement);
	}

	/// <summary>
	/// A list of children goes through the same converter, one element at a time as the helper
	/// supplies them, and comes back as a read-only list type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamNotificationMessage> GetSubscribeToStreamNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamNotificationMessageFromElement);
	}

	/// <summary>
	/// This is the Try counterpart of the array method above and has the same defaults and
	/// converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamNotificationMessage> TryGetSubscribeToStreamNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamNotificationMessageFromElement);
	}
	#endregion
}

#pragma warning restore CS0168
