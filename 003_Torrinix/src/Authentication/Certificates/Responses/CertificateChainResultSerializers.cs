using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates.Responses;

/// <summary>
/// Provides an extension class for the
/// <see cref="CertificateChainResult" /> objects.
/// </summary>
public static class CertificateChainResultJsonSerializer
{
	/// <summary>
	/// Gets the <see cref="CertificateChainResult" />
	/// represented by this <see cref="JsonElement" />.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult GetCertificateChainResult(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Gets the <see cref="CertificateChainResult" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult GetCertificateChainResult(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetCertificateChainResult);

	/// <summary>
	/// Tries to gets the <see cref="CertificateChainResult" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult TryGetCertificateChainResult(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetCertificateChainResult);

	/// <summary>
	/// Gets the <see cref="CertificateChainResult" /> list
	/// represented by this <see cref="JsonElement" />.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/> list.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CertificateChainResult> GetCertificateChainResultArray(this JsonElement element)
		=> element.GetObjectArray(GetCertificateChainResult);

	/// <summary>
	/// Gets the <see cref="CertificateChainResult" /> list
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/> list.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CertificateChainResult> GetCertificateChainResultArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetCertificateChainResult);

	/// <summary>
	/// Tries to gets the <see cref="CertificateChainResult" /> list
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/> list.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CertificateChainResult> TryGetCertificateChainResultArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetCertificateChainResult);
}

/// <summary>
/// Provides an extension class for the
/// <see cref="CertificateChainResult" /> objects.
/// </summary>
public static class CertificateChainResultXmlSerializer
{
	/// <summary>
	/// Gets the <see cref="CertificateChainResult" />
	/// represented by this <see cref="System.Xml.XmlElement" />.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult GetCertificateChainResultFromElement(
		this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Gets the <see cref="CertificateChainResult" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult GetCertificateChainResultFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCertificateChainResultFromElement);

	/// <summary>
	/// Tries to gets the <see cref="CertificateChainResult" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CertificateChainResult TryGetCertificateChainResultFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCertificateChainResultFromElement);

	/// <summary>
	/// Gets the <see cref="CertificateChainResult" /> list
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/> list.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CertificateChainResult> GetCertificateChainResultArrayFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCertificateChainResultFromElement);

	/// <summary>
	/// Tries to gets the <see cref="CertificateChainResult" /> list
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="CertificateChainResult"/> list.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CertificateChainResult> TryGetCertificateChainResultArrayFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCertificateChainResultFromElement);
}
