using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using NotNullAttribute=System.Diagnostics.CodeAnalysis.NotNullAttribute;
using MaybeNullAttribute=System.Diagnostics.CodeAnalysis.MaybeNullAttribute;
using System.Runtime.CompilerServices;
#pragma warning disable
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;
#nullable disable

/// <summary>
/// Extension methods that read RemoveWeatherStationNotificationMessage values out of XML. When the
/// caller passes no prefix or namespace manager, each method falls back to the prefix "ns" bound to
/// the IEEE 2030.5 namespace, so a document using a different prefix for that namespace still
/// resolves only if the caller supplies its own manager. The prefix and the manager must agree:
/// passing a custom prefix without a manager that maps it will leave lookups unable to resolve.
/// </summary>
public static class RemoveWeatherStationNotificationMessageXmlSerializer
{
	#region Array Methods

	/// <summary>
	/// This method will deserialize an RemoveWeatherStationNotificationMessage array from the provided XmlElement.
	/// from the given propertyName in the provided xmlElement with the given defaultPrefix and NamespaceManager
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveWeatherStationNotificationMessage> GetRemoveWeatherStationNotificationMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveWeatherStationNotificationMessageFromElement);

	/// <summary>
	/// This method will deserialize an RemoveWeatherStationNotificationMessage array from the provided XmlElement.
	/// If the propertyName does not exist, then this method will return null
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveWeatherStationNotificationMessage> TryGetRemoveWeatherStationNotificationMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveWeatherStationNotificationMessageFromElement);

	#endregion Array Methods

	#region Implementations

	/// <summary>
	/// This method will serialize an RemoveWeatherStationNotificationMessage object directly
	/// from the provided XmlElement
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage GetRemoveWeatherStationNotificationMessageFromElement (this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> new RemoveWeatherStationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// This method will serialize an RemoveWeatherStationNotificationMessage object from
	/// the XML element with the given propertyName, where the propertyName is itself is a complex
	/// XML element
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage GetRemoveWeatherStationNotificationMessageFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveWeatherStationNotificationMessageFromElement);

	/// <summary>
	/// This method will try and serialize an RemoveWeatherStationNotificationMessage object from
	/// the XML element with the given propertyName, where the propertyName is itself is a complex
	/// XML element.  If the element does not exist, this method will return null
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveWeatherStationNotificationMessage TryGetRemoveWeatherStationNotificationMessageFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveWeatherStationNotificationMessageFromElement);

	#endregion Implementations
}
