/*
 * Defines the add-signing-authority request and reads and writes it as JSON or XML. The interface
 * fixes three properties and the record carries them. Two static extension classes build the
 * record from a JsonElement or an XmlElement, either from the element itself or from a named
 * property or array. Every extension path ends in one of the record's internal constructors. Those
 * constructors read the same three names, cer, signingAuthority and userId, that ToJson and
 * WriteXmlElementsAsync write back out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Graph;
using Torrinix.Text.Json;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Read-only contract for the request. The JSON and XML names on each property match the ones the
/// record's constructors read and its writers emit.
/// </summary>
[JsonImplementationType(Type = "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority")]
[XmlNamespace("urn:ieee:std:2030.5:ns")]
public interface IAddSigningAuthorityRequest : IGraphSerializable
{
    [JsonPropertyName("cer")]
    [XmlElement("cer")]
    string Certificate { get; }


    [JsonPropertyName("signingAuthority")]
    [XmlElement("signingAuthority")]
    ISigningAuthorityDefinition SigningAuthority { get; }


    [JsonPropertyName("userId")]
    [XmlElement("userId")]
    Guid? UserId { get; }
}

/// <summary>
/// The named-property and array overloads all delegate to JsonElementExtensions and hand it the
/// single-argument GetAddSigningAuthorityRequest as the factory for each found element.
/// </summary>
public static class AddSigningAuthorityRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest GetAddSigningAuthorityRequest(this JsonElement element)
    {
        // Treats the element itself as the request object and parses it with the internal JSON
        // constructor, without looking up any property.
        return new AddSigningAuthorityRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest GetAddSigningAuthorityRequest(this JsonElement element, string propertyName)
    {
        // The ??= stores the method-group delegate on first use, so later calls pass the same
        // cached instance instead of converting the method group again.
        return JsonElementExtensions.GetObject<AddSigningAuthorityRequest>(element, propertyName, AllocatorCache.Allocator ??= GetAddSigningAuthorityRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest TryGetAddSigningAuthorityRequest(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObject<AddSigningAuthorityRequest>(element, propertyName, AllocatorCache.Allocator ??= GetAddSigningAuthorityRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSigningAuthorityRequest> GetAddSigningAuthorityRequestArray(this JsonElement element)
    {
        return JsonElementExtensions.GetObjectArray<AddSigningAuthorityRequest>(element, AllocatorCache.Allocator ??= GetAddSigningAuthorityRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSigningAuthorityRequest> GetAddSigningAuthorityRequestArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.GetObjectArray<AddSigningAuthorityRequest>(element, propertyName, AllocatorCache.Allocator ??= GetAddSigningAuthorityRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSigningAuthorityRequest> TryGetAddSigningAuthorityRequestArray(this JsonElement element, string propertyName)
    {
        return JsonElementExtensions.TryGetObjectArray<AddSigningAuthorityRequest>(element, propertyName, AllocatorCache.Allocator ??= GetAddSigningAuthorityRequest);
    }

    /// <summary>
    /// Holds the cached factory delegate, which stays null until the first overload that needs it
    /// runs. Concurrent first calls may each assign it, but every assigned value points at the same
    /// method.
    /// </summary>
    private static class AllocatorCache
    {
        public static Func<JsonElement, AddSigningAuthorityRequest> Allocator;
    }
}

/// <summary>
/// When the caller passes no prefix or namespace manager, each method falls back to prefix "ns"
/// bound to urn:ieee:std:2030.5:ns. The XML constructor's child lookups then resolve in that
/// namespace.
/// </summary>
public static class AddSigningAuthorityRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest GetAddSigningAuthorityRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return new AddSigningAuthorityRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest GetAddSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The defaults are resolved here, before the call, and the first overload is passed as the
        // factory that builds each found element.
        return XmlElementExtensions.GetObjectFromElement<AddSigningAuthorityRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSigningAuthorityRequest TryGetAddSigningAuthorityRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return XmlElementExtensions.TryGetObjectFromElement<AddSigningAuthorityRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSigningAuthorityRequest> GetAddSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return XmlElementExtensions.GetObjectArrayFromElement<AddSigningAuthorityRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSigningAuthorityRequest> TryGetAddSigningAuthorityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return XmlElementExtensions.TryGetObjectArrayFromElement<AddSigningAuthorityRequest>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddSigningAuthorityRequestFromElement);
    }
}

/// <summary>
/// Immutable record behind the interface and both serialization contracts. The public constructor
/// builds a request in code, while the two internal constructors are reached through the extension
/// classes above.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSigningAuthorityRequest")]
public sealed record AddSigningAuthorityRequest : IAddSigningAuthorityRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// userId is the only optional argument and defaults to null, which both writers then receive
    /// as a null Guid?.
    /// </summary>
    public AddSigningAuthorityRequest(
        string certificate,
        ISigningAuthorityDefinition signingAuthority,
        Guid? userId = default)
    {
        Certificate = certificate;
        SigningAuthority = signingAuthority;
        UserId = userId;
    }

    internal AddSigningAuthorityRequest(
        XmlElement xmlElement,
        string        defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        // Each child is looked up by local name with the same prefix and namespace manager, so the
        // child must sit in the namespace that the manager maps to that prefix.
        Certificate = xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr);
        // The signing authority is read with defaultPrefix, like the other child elements.
        SigningAuthority = xmlElement.GetSigningAuthorityDefinitionFromElement("signingAuthority", defaultPrefix, nsmgr);
        // userId is read with a TryGet call, in line with its nullable type, whereas cer and
        // signingAuthority use Get calls.
        UserId = xmlElement.TryGetGuidFromElement("userId", defaultPrefix, nsmgr);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Writes the wrapper element in the urn namespace, then its attributes, then its children.
        // Attributes must come first, because XmlWriter rejects an attribute once child content
        // has been written.
        await writer.WriteStartElementAsync(null, "AddSigningAuthorityRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Writes no attributes, so all of the data goes out as child elements.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes the children in the same order, and under the same names, that the XML
        // constructor reads.
        await writer.WriteStringToElementAsync("cer", null, null, Certificate).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("signingAuthority", null, null, SigningAuthority).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("userId", null, null, UserId).ConfigureAwait(false);
    }

    internal AddSigningAuthorityRequest(JsonElement json)
    {
        // Mirrors the XML constructor, using the same three names and reading only userId through
        // a TryGet call.
        Certificate = json.GetString("cer");
        SigningAuthority = json.GetSigningAuthorityDefinition("signingAuthority");
        UserId = json.TryGetGuid("userId");
    }

    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Writes bare properties with no start or end object, so the caller must already have
        // opened the JSON object. Utf8JsonWriter rejects a property name written outside one.
        writer.WriteString("cer", Certificate);
        writer.WriteObject("signingAuthority", SigningAuthority);
        writer.SafeWriteGuid("userId", UserId);
    }

    [JsonPropertyName("cer")]
    [XmlElement("cer")]
    public string Certificate { get; init; }

    [JsonPropertyName("signingAuthority")]
    [XmlElement("signingAuthority")]
    public ISigningAuthorityDefinition SigningAuthority { get; init; }

    [JsonPropertyName("userId")]
    [XmlElement("userId")]
    public Guid? UserId { get; init; }
}
