#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.ResourceTokens;

/// <summary>
/// Provides serialization capability for <see cref="HttpHeaders"/>.
/// </summary>
public static class HttpHeadersXmlSerializer
{
	/// <summary>
	/// Gets the <see cref="HttpHeaders"/> from an <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement"> The element to extract the instance from.</param>
	/// <param name="defaultPrefix"> The default namespace prefix.  Typical values include: "" and "ns".</param>
	/// <param name="nsmgr"> The namespace manager.</param>
	/// <returns> The <see cref="HttpHeaders"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HttpHeaders GetHttpHeadersFromElement(this XmlElement xmlElement,
	                                                    string?         defaultPrefix = null,
	                                                    XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Gets the <see cref="HttpHeaders"/> from <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement"> The element to extract the instance from.</param>
	/// <param name="propertyName"> The name of the element.</param>
	/// <param name="defaultPrefix"> The default namespace prefix.  Typical values include: "" and "ns".</param>
	/// <param name="nsmgr"> The namespace manager.</param>
	/// <returns> The <see cref="HttpHeaders"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HttpHeaders GetHttpHeadersFromElement(this XmlElement xmlElement,
	                                                    string         propertyName,
	                                                    string?        defaultPrefix = null,
	                                                    XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHttpHeadersFromElement);

	/// <summary>
	/// Gets the <see cref="HttpHeaders"/> from <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement"> The element to extract the instance from.</param>
	/// <param name="propertyName"> The name of the element.</param>
	/// <param name="defaultPrefix"> The default namespace prefix.  Typical values include: "" and "ns".</param>
	/// <param name="nsmgr"> The namespace manager.</param>
	/// <returns> The <see cref="HttpHeaders"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HttpHeaders? TryGetHttpHeadersFromElement(this XmlElement xmlElement,
	                                                        string         propertyName,
	                                                        string?        defaultPrefix = null,
	                                                        XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHttpHeadersFromElement);

	/// <summary>
	/// Gets the <see cref="HttpHeaders"/> from <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement"> The element to extract the instance from.</param>
	/// <param name="propertyName"> The name of the element.</param>
	/// <param name="defaultPrefix"> The default namespace prefix.  Typical values include: "" and "ns".</param>
	/// <param name="nsmgr"> The namespace manager.</param>
	/// <returns> The <see cref="IReadOnlyList{T}"/> of <see cref="HttpHeaders"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HttpHeaders> GetHttpHeadersArrayFromElement(this XmlElement xmlElement,
	                                                                        string propertyName,
	                                                                        string? defaultPrefix = null,
	                                                                        XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHttpHeadersFromElement);

	/// <summary>
	/// Gets the <see cref="HttpHeaders"/> from <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement"> The element to extract the instance from.</param>
	/// <param name="propertyName"> The name of the element.</param>
	/// <param name="defaultPrefix"> The default namespace prefix.  Typical values include: "" and "ns".</param>
	/// <param name="nsmgr"> The namespace manager.</param>
	/// <returns> The <see cref="IReadOnlyList{T}"/> of <see cref="HttpHeaders"/>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HttpHeaders>? TryGetHttpHeadersArrayFromElement(this XmlElement  xmlElement,
	                                                                            string           propertyName,
	                                                                            string?          defaultPrefix = null,
	                                                                            XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHttpHeadersFromElement);
}
