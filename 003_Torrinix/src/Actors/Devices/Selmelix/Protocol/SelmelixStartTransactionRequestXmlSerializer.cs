using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

/// <summary>
/// Extension methods that read a SelmelixStartTransactionRequest from smart-energy XML. When no prefix
/// or namespace manager is given, every overload falls back to the "ns" prefix bound to the IEEE
/// 2030.5 namespace, so callers passing null get the same lookup as callers passing nothing. The
/// child and array overloads all hand the single-element reader in as the allocate callback, so any
/// change to how one element is parsed reaches every overload.
/// </summary>
public static class SelmelixStartTransactionRequestXmlSerializer
{
	/// <summary>
	/// Convert an <see cref="XmlElement"/> containing <see cref="SelmelixStartTransactionRequest"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		new SelmelixStartTransactionRequest(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	/// <summary>
	/// Try convert a child <see cref="XmlElement"/> containing <see cref="SelmelixStartTransactionRequest"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectFromElement<SelmelixStartTransactionRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);
	
	/// <summary>
	/// Try convert a child <see cref="XmlElement"/> containing <see cref="SelmelixStartTransactionRequest"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest TryGetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<SelmelixStartTransactionRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);
	
	/// <summary>
	/// Try convert all child <see cref="XmlElement"/> containing <see cref="SelmelixStartTransactionRequest"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest> GetSelmelixStartTransactionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<SelmelixStartTransactionRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);
	
	/// <summary>
	/// Try convert all child <see cref="XmlElement"/> containing <see cref="SelmelixStartTransactionRequest"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest> TryGetSelmelixStartTransactionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<SelmelixStartTransactionRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);
}
