/*
 * Extension methods that build ServicePrincipal edges from a JsonElement or an XmlElement, either
 * from the element itself or from a named property or array inside it. GetServicePrincipal on an
 * element and the first GetServicePrincipalFromElement call the ServicePrincipal constructors
 * directly. Every other method passes one of those two as a factory to the matching shared
 * GetObject, TryGetObject or array reader.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
namespace Torrinix.Authentication.Certificates.Edges;
/// <summary>
/// The Get and TryGet variants differ only in which shared reader they call, and the factory is the
/// same.
/// </summary>
public static class ServicePrincipalJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal GetServicePrincipal(this JsonElement element) => new(element);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal? GetServicePrincipal(this JsonElement element, string? propertyName) => element.GetObject(propertyName, GetServicePrincipal);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal? TryGetServicePrincipal(this JsonElement element, string? propertyName) => element.TryGetObject(propertyName, GetServicePrincipal);
	/// <summary>
	/// The array readers return a read-only list, or null where the shared reader yields no value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ServicePrincipal>? GetServicePrincipalArray(this JsonElement element) => element.GetObjectArray(GetServicePrincipal);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ServicePrincipal>? GetServicePrincipalArray(this JsonElement element, string? propertyName) => element.GetObjectArray(propertyName, GetServicePrincipal);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ServicePrincipal>? TryGetServicePrincipalArray(this JsonElement element, string? propertyName) => element.TryGetObjectArray(propertyName, GetServicePrincipal);
}
/// <summary>
/// A missing prefix or namespace manager defaults to ns and to the element's default namespace
/// manager. The default is worked out once per call and passed on to the constructor or the shared
/// reader.
/// </summary>
public static class ServicePrincipalXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal GetServicePrincipalFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal? GetServicePrincipalFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetServicePrincipalFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ServicePrincipal? TryGetServicePrincipalFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetServicePrincipalFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ServicePrincipal>? GetServicePrincipalArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetServicePrincipalFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ServicePrincipal>? TryGetServicePrincipalArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetServicePrincipalFromElement);
}
