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
/// Extension methods that read GetWeatherDataRequest values out of XML. Without an explicit prefix
/// or manager they assume the prefix "ns" mapped to the IEEE 2030.5 namespace; that default prefix
/// then reaches the element constructor, which uses it for most child elements.
/// </summary>
public static class GetWeatherDataRequestXmlSerializer
{
	#region Array Methods

	/// <summary>
	/// This method will deserialize an GetWeatherDataRequest array from the provided XmlElement.
	/// from the given propertyName in the provided xmlElement with the given defaultPrefix and NamespaceManager
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetWeatherDataRequest> GetGetWeatherDataRequestArrayFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestFromElement);

	/// <summary>
	/// This method will deserialize an GetWeatherDataRequest array from the provided XmlElement.
	/// If the propertyName does not exist, then this method will return null
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetWeatherDataRequest> TryGetGetWeatherDataRequestArrayFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestFromElement);

	#endregion Array Methods

	#region Implementations

	/// <summary>
	/// This method will serialize an GetWeatherDataRequest object directly
	/// from the provided XmlElement
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest GetGetWeatherDataRequestFromElement (this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> new GetWeatherDataRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// This method will serialize an GetWeatherDataRequest object from
	/// the XML element with the given propertyName, where the propertyName is itself is a complex
	/// XML element
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest GetGetWeatherDataRequestFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestFromElement);

	/// <summary>
	/// This method will try and serialize an GetWeatherDataRequest object from
	/// the XML element with the given propertyName, where the propertyName is itself is a complex
	/// XML element.  If the element does not exist, this method will return null
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetWeatherDataRequest TryGetGetWeatherDataRequestFromElement (this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetWeatherDataRequestFromElement);

	#endregion Implementations
}
