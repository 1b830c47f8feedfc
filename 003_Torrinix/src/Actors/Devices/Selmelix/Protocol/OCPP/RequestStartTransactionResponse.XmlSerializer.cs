/*
 * Builds RequestStartTransactionResponse values from XML, either from the element itself or from
 * named child elements located by the generic object helpers. Every overload defaults the prefix
 * to "ns". When no namespace manager is given, each overload calls DefaultNamespaceManager with
 * "ns" and urn:ieee:std:2030.5:ns, the same prefix it uses as the default.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class RequestStartTransactionResponseXmlSerializer
{
	/// <summary>
	/// Parses the given element directly through its (element, prefix, manager) constructor; this
	/// overload is also the converter handed to each generic helper below.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponse GetRequestStartTransactionResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new RequestStartTransactionResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Finds the child named propertyName and converts it with the overload above, passed as a
	/// method group. The fallback manager is obtained from the outer element on each call that
	/// leaves nsmgr null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponse GetRequestStartTransactionResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStartTransactionResponseFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponse? TryGetRequestStartTransactionResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStartTransactionResponseFromElement);

	/// <summary>
	/// The array forms hand the same converter to the list helpers, for properties that repeat.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RequestStartTransactionResponse> GetRequestStartTransactionResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStartTransactionResponseFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RequestStartTransactionResponse> TryGetRequestStartTransactionResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRequestStartTransactionResponseFromElement);
}
