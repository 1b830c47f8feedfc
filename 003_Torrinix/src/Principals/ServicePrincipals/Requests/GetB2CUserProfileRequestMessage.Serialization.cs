//HintName: GetB2CUserProfileRequestMessage.cs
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
/// JSON extension methods for GetB2CUserProfileRequestMessage, built the same way as the
/// notification serializer. The element-only overload calls the constructor that takes a
/// JsonElement, and each other overload passes that overload as the per-item delegate to a generic
/// helper.
/// </summary>
public static class GetB2CUserProfileRequestMessageJsonSerializer
{
    /// <summary>
    /// Parses element directly. Because each other overload here delegates to this one, a change to
    /// how a request is read belongs in the constructor it calls, not in this class.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage GetGetB2CUserProfileRequestMessage(this JsonElement element) => new Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage(element);
    /// <summary>
    /// Finds the value of propertyName inside element with GetObject and parses it through the
    /// element-only overload; the result type is non-nullable.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage GetGetB2CUserProfileRequestMessage(this JsonElement element, string propertyName) => element.GetObject<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage);
    /// <summary>
    /// TryGetObject variant of the named read, returning a nullable request that callers must test.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage? TryGetGetB2CUserProfileRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage);
    /// <summary>
    /// Reads element itself as a JSON array, parsing each item with the element-only overload into
    /// a read-only list.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage> GetGetB2CUserProfileRequestMessageArray(this JsonElement element) => element.GetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage);
    /// <summary>
    /// Same array read, taken from the named property propertyName instead of the element itself.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage> GetGetB2CUserProfileRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage);
    /// <summary>
    /// Nullable array variant; callers must tell a null list apart from an empty one.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>? TryGetGetB2CUserProfileRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage);
    
}

/// <summary>
/// XML readers for the request message. Every overload resolves a null prefix to "ns" and a null
/// namespace manager to one that maps "ns" to urn:ieee:std:2030.5:ns before reading, so callers can
/// omit both for documents in that namespace.
/// </summary>
public static class GetB2CUserProfileRequestMessageXmlSerializer
{
    /// <summary>
    /// Parses xmlElement itself. If a caller passes a prefix but no manager, the default manager
    /// still binds only "ns", so a different prefix needs its own manager.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage GetGetB2CUserProfileRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => new Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Locates propertyName under xmlElement with GetObjectFromElement and parses it with the
    /// overload above, passing the prefix and manager resolved here.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage GetGetB2CUserProfileRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageXmlSerializer.GetGetB2CUserProfileRequestMessageFromElement);
    /// <summary>
    /// Nullable form of the named element read, sharing the same defaults and parser.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage? TryGetGetB2CUserProfileRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageXmlSerializer.GetGetB2CUserProfileRequestMessageFromElement);
    /// <summary>
    /// Reads a list of request messages found under propertyName, each parsed with the element-only
    /// overload.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage> GetGetB2CUserProfileRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageXmlSerializer.GetGetB2CUserProfileRequestMessageFromElement);
    /// <summary>
    /// Nullable form of the list read; the caller decides how to treat a null result.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>? TryGetGetB2CUserProfileRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement<Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageXmlSerializer.GetGetB2CUserProfileRequestMessageFromElement);
}
