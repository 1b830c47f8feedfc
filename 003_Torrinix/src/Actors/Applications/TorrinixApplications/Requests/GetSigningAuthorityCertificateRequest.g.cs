#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class GetSigningAuthorityCertificateRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest GetGetSigningAuthorityCertificateRequest(this JsonElement element) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest GetGetSigningAuthorityCertificateRequest(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, static e => e.GetGetSigningAuthorityCertificateRequest());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest? TryGetGetSigningAuthorityCertificateRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, static e => e.GetGetSigningAuthorityCertificateRequest());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetSigningAuthorityCertificateRequest> GetGetSigningAuthorityCertificateRequestArray(this JsonElement element) =>
		element.GetObjectArray(static e => e.GetGetSigningAuthorityCertificateRequest());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetSigningAuthorityCertificateRequest> GetGetSigningAuthorityCertificateRequestArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, static e => e.GetGetSigningAuthorityCertificateRequest());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetSigningAuthorityCertificateRequest>? TryGetGetSigningAuthorityCertificateRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, static e => e.GetGetSigningAuthorityCertificateRequest());
}

public static class GetSigningAuthorityCertificateRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest GetGetSigningAuthorityCertificateRequestFromElement(
		this XmlElement xmlElement,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest GetGetSigningAuthorityCertificateRequestFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetSigningAuthorityCertificateRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetSigningAuthorityCertificateRequest? TryGetGetSigningAuthorityCertificateRequestFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetSigningAuthorityCertificateRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetSigningAuthorityCertificateRequest> GetGetSigningAuthorityCertificateRequestArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetSigningAuthorityCertificateRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetSigningAuthorityCertificateRequest>? TryGetGetSigningAuthorityCertificateRequestArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetSigningAuthorityCertificateRequestFromElement);
}
