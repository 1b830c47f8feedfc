using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// This version of the data model is based on IEEE 2030.5 as a starting point with SELMELIX specific attributes added.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="HesAppInstallationUpdateRequest")]
public sealed record HesAppInstallationUpdateRequest : IHesAppInstallationUpdateRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Builds a request directly from typed values. A null configuration is accepted as it stands,
    /// because the property is nullable.
    /// </summary>
    public HesAppInstallationUpdateRequest(IApplicationConfiguration? configuration, Guid hesAppId)
    {
        Configuration = configuration;
        HesAppId = hesAppId;
    }

    /// <summary>
    /// Reads the JSON property names "configuration" and "hesAppId", which match the
    /// JsonPropertyName attributes below. If either name is changed in one place, it must be
    /// changed in the other, or a JSON round trip will no longer find the value.
    /// </summary>
    internal HesAppInstallationUpdateRequest(JsonElement json)
    {
        // The configuration comes from a helper that belongs to the configuration namespace. This
        // is why that namespace is imported here.
        Configuration = json.GetApplicationConfiguration("configuration");
        // Guid is a value type, so HesAppId can never hold null. Leaving the property out cannot
        // be shown as null the way it can for Configuration.
        HesAppId = json.GetGuid("hesAppId");
    }

    /// <summary>
    /// Reached only through the XML serializer extensions below. Those extensions always supply a
    /// non-null prefix and namespace manager, defaulting to "ns" bound to the IEEE 2030.5
    /// namespace.
    /// </summary>
    internal HesAppInstallationUpdateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The configuration element and hesAppId are both looked up with defaultPrefix. Keep
        // this pairing in step with how the writer names these elements.
        Configuration = xmlElement.GetApplicationConfigurationFromElement("configuration", defaultPrefix, nsmgr);
        HesAppId = xmlElement.GetGuidFromElement("hesAppId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties and no enclosing braces. The caller must already have opened
    /// a JSON object on the writer, or the property writes are invalid.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("configuration", Configuration);
        writer.WriteGuid("hesAppId", HesAppId);
    }

    /// <summary>
    /// The order is fixed: open the element, then write attributes, then child elements, then
    /// close. An XmlWriter accepts attributes only before any child content, so attributes must
    /// come before elements.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix with the 2030.5 namespace URI makes that URI the default namespace of this
        // element. The children written below sit inside it.
        await writer.WriteStartElementAsync(null, "HesAppInstallationUpdateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // ConfigureAwait(false) is used on every await so the writer does not resume on a captured
        // synchronization context.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no XML attributes. Returning default gives an already completed ValueTask with
    /// no allocation. The method stays public so outer writers can call the attribute and element
    /// halves separately.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the child elements in the order configuration, then hesAppId. It writes no start or
    /// end tag of its own, so a caller embedding this record must supply them.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("hesAppId", null, null, HesAppId).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("configuration")]
    [System.Xml.Serialization.XmlElement("configuration")]
    public IApplicationConfiguration? Configuration { get; init; }

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("hesAppId")]
    [System.Xml.Serialization.XmlElement("hesAppId")]
    public Guid HesAppId { get; init; }
}

/// <summary>
/// JSON extension methods for this record. The Get forms expect the value to be present. The TryGet
/// forms return null when the named property or array does not exist.
/// </summary>
public static class HesAppInstallationUpdateRequestJsonSerializer
{
    /// <summary>
    /// Converts a JSON object to a<see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">Json representing JSON serialized HesAppInstallationUpdateRequest.</param>
    /// <returns>A<see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest GetHesAppInstallationUpdateRequest(this JsonElement element)
    {
        // Every JSON path ends here, so changing how this record is parsed means changing the
        // internal constructor only.
        return new(element);
    }
    /// <summary>
    /// Converts an JSON object to a<see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON object.</param>
    /// <param name="propertyName">Name of JSON object to return.</param>
    /// <returns>A<see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest GetHesAppInstallationUpdateRequest(this JsonElement element, string propertyName)
    {
        // The single-argument overload is passed as the converter, so a nested object is parsed
        // exactly like a top-level one.
        return element.GetObject(propertyName, GetHesAppInstallationUpdateRequest);
    }
    /// <summary>
    /// Converts an optional JSON object to a<see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON object.</param>
    /// <param name="propertyName">Name of JSON object to return.</param>
    /// <returns>A<see cref="HesAppInstallationUpdateRequest"/> instance or <c>null</c> if the object does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest? TryGetHesAppInstallationUpdateRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetHesAppInstallationUpdateRequest);
    }
    /// <summary>
    /// Converts an JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">JSON array with JSON serialized HesAppInstallationUpdateRequest instance elements.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationUpdateRequest> GetHesAppInstallationUpdateRequestArray(this JsonElement element)
    {
        // Each array item goes through the same converter, so one item that fails to parse fails
        // the whole list.
        return element.GetObjectArray(GetHesAppInstallationUpdateRequest);
    }
    /// <summary>
    /// Converts an JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON array.</param>
    /// <param name="propertyName">Name of JSON array to return.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationUpdateRequest> GetHesAppInstallationUpdateRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetHesAppInstallationUpdateRequest);
    }
    /// <summary>
    /// Converts an optional JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON array.</param>
    /// <param name="propertyName">Name of JSON array to return.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance or <c>null</c> if the array does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationUpdateRequest>? TryGetHesAppInstallationUpdateRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetHesAppInstallationUpdateRequest);
    }
}

/// <summary>
/// XML extension methods. When a prefix or manager is not given, they fall back to prefix "ns"
/// mapped to the IEEE 2030.5 namespace.
/// </summary>
public static class HesAppInstallationUpdateRequestXmlSerializer
{
    /// <summary>
    /// Retrieves an <see cref="XmlElement"/> as a <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="xmlElement">XML element containing the object.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest GetHesAppInstallationUpdateRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager binds only "ns". If a caller passes its own defaultPrefix but no
        // nsmgr, that prefix has no namespace binding, so the two should be supplied together.
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Retrieves a child <see cref="XmlElement"/> of a given name as a <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest GetHesAppInstallationUpdateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Finds the named child first, then converts it using the element overload above with the
        // same prefix and manager resolution.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesAppInstallationUpdateRequestFromElement);
    }
    /// <summary>
    /// Retrieves an optional child <see cref="XmlElement"/> of a given name as a <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="HesAppInstallationUpdateRequest"/> instance or <c>null</c> if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationUpdateRequest? TryGetHesAppInstallationUpdateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesAppInstallationUpdateRequestFromElement);
    }
    /// <summary>
    /// Retrieves a child <see cref="XmlElement"/> of a given name as a <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationUpdateRequest> GetHesAppInstallationUpdateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The list form uses the same converter, so every item is read with the same prefix
        // defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesAppInstallationUpdateRequestFromElement);
    }
    /// <summary>
    /// Retrieves an optional child <see cref="XmlElement"/> of a given name as a <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="HesAppInstallationUpdateRequest"/> instance or <c>null</c> if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationUpdateRequest>? TryGetHesAppInstallationUpdateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesAppInstallationUpdateRequestFromElement);
    }
}
