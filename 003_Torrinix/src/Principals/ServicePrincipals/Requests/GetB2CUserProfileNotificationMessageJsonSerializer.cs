//HintName: GetB2CUserProfileNotificationMessageJsonSerializer.cs
#nullable enable
#pragma warning disable CS1591
namespace Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// Extension methods that turn JsonElement values into GetB2CUserProfileNotificationMessage
/// instances. Every overload ends in the JSON constructor, either directly or through the delegate
/// it hands to a generic helper from Torrinix.Text.Json.
/// </summary>
public static class GetB2CUserProfileNotificationMessageJsonSerializer
{
    /// <summary>
    /// Builds the message from the element itself, with no property lookup. Each other overload in
    /// this class passes this method as its per-item reader, so a change here affects all of them.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage GetGetB2CUserProfileNotificationMessage(this JsonElement element) => new Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage(element);
    /// <summary>
    /// Looks up propertyName inside element through GetObject and parses the value with the
    /// element-only overload above; the return type is non-nullable.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage GetGetB2CUserProfileNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage);
    /// <summary>
    /// Same named lookup, but through TryGetObject, with a nullable return that the caller must
    /// check before use.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage? TryGetGetB2CUserProfileNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage);
    /// <summary>
    /// Treats element itself as the array; GetObjectArray applies the element-only reader to each
    /// item and returns the results as a read-only list.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage> GetGetB2CUserProfileNotificationMessageArray(this JsonElement element) => element.GetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage);
    /// <summary>
    /// Reads the array from the named property propertyName rather than from element itself; each
    /// item is parsed by the element-only reader.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage> GetGetB2CUserProfileNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage);
    /// <summary>
    /// Nullable form of the named-property array read; a null list must be handled by the caller
    /// and kept apart from an empty one.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>? TryGetGetB2CUserProfileNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage);
    
}

/// <summary>
/// XML counterpart of the JSON methods. Each overload replaces a null prefix with "ns" and a null
/// namespace manager with one that maps "ns" to urn:ieee:std:2030.5:ns, so lookups match the
/// namespace that ToXmlAsync writes.
/// </summary>
public static class GetB2CUserProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// Reads xmlElement itself. Called with no optional arguments, defaultPrefix becomes "ns" and
    /// nsmgr comes from xmlElement.DefaultNamespaceManager("ns", ...). A caller-supplied manager is
    /// used unchanged, so it must bind whichever prefix is passed.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage GetGetB2CUserProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => new Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Resolves the defaults once, then GetObjectFromElement locates propertyName under xmlElement
    /// and parses it with the element-only overload through the delegate.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage GetGetB2CUserProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageXmlSerializer.GetGetB2CUserProfileNotificationMessageFromElement);
    /// <summary>
    /// Nullable form of the named lookup; it takes the same defaults and the same per-element
    /// reader.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage? TryGetGetB2CUserProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageXmlSerializer.GetGetB2CUserProfileNotificationMessageFromElement);
    /// <summary>
    /// Reads a list of messages under propertyName, with each entry parsed by the element-only
    /// overload using the prefix and manager resolved here.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage> GetGetB2CUserProfileNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageXmlSerializer.GetGetB2CUserProfileNotificationMessageFromElement);
    /// <summary>
    /// Nullable form of the list read; callers must check for null before iterating.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>? TryGetGetB2CUserProfileNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageXmlSerializer.GetGetB2CUserProfileNotificationMessageFromElement);
}
