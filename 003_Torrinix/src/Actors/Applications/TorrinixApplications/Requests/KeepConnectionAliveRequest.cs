/*
 * Models a keep-alive request whose only data is an optional Name, and supplies the JSON and XML
 * entry points that turn documents into instances. The record writes itself with ToJson and
 * ToXmlAsync, and the two static classes read it back. Each reader wraps one shared helper from
 * the Json or Xml extension libraries and passes the single-element parser to it as a callback, so
 * object, optional and array reads all end in the internal constructors below. The key name is
 * used in both formats and has to stay in step with the property attributes.
 */
#nullable enable
#pragma warning disable CS1591 // disable warnings onxml documentation

using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType("KeepConnectionAliveRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record KeepConnectionAliveRequest : IKeepConnectionAliveRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Name defaults to null, so new KeepConnectionAliveRequest() is a valid request with no name.
    /// </summary>
    public KeepConnectionAliveRequest(string? name = null)
    {
        this.Name = name;
    }

    /// <summary>
    /// Uses the Try reader because Name is optional; the stored value may be null.
    /// </summary>
    internal KeepConnectionAliveRequest(System.Text.Json.JsonElement json)
    {
        this.Name = json.TryGetString("name");
    }

    /// <summary>
    /// Unlike the JSON path, element lookup needs a prefix and a namespace manager, which the
    /// XmlSerializer extension methods below fill in when their callers leave them null.
    /// </summary>
    internal KeepConnectionAliveRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        this.Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", this.Name);
    }

    /// <summary>
    /// Opens the element in the urn:ieee:std:2030.5:ns namespace, writes attributes before children
    /// as XmlWriter requires, then closes it; WriteXmlAttributesAsync returns an already completed
    /// ValueTask because the record has no attributes.
    /// </summary>
    public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "KeepConnectionAliveRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        return new System.Threading.Tasks.ValueTask();
    }

    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("name", null, null, this.Name).ConfigureAwait(false);
    }

    [JsonPropertyName("name"), XmlElement("name")]
    public string? Name { get; init; }
}

/// <summary>
/// Extension readers over JsonElement. The overload without a property name parses the element
/// itself, and every other method hands that parser to GetObject, TryGetObject, GetObjectArray or
/// TryGetObjectArray. AggressiveInlining asks the JIT to inline these one-line forwards.
/// </summary>
public static class KeepConnectionAliveRequestJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest GetKeepConnectionAliveRequest(this System.Text.Json.JsonElement element) => new KeepConnectionAliveRequest(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest GetKeepConnectionAliveRequest(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetKeepConnectionAliveRequest);

    /// <summary>
    /// Declared with a nullable result, unlike the named Get overload; what comes back for a
    /// missing property is decided by TryGetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest? TryGetKeepConnectionAliveRequest(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetKeepConnectionAliveRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<KeepConnectionAliveRequest> GetKeepConnectionAliveRequestArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetKeepConnectionAliveRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<KeepConnectionAliveRequest> GetKeepConnectionAliveRequestArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetKeepConnectionAliveRequest);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<KeepConnectionAliveRequest>? TryGetKeepConnectionAliveRequestArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetKeepConnectionAliveRequest);
}

/// <summary>
/// Extension readers over XmlElement that default the prefix to ns and, when no namespace manager
/// is given, build one with DefaultNamespaceManager for ns and urn:ieee:std:2030.5:ns.
/// </summary>
public static class KeepConnectionAliveRequestXmlSerializer
{
    /// <summary>
    /// With both optional arguments null, the constructor gets prefix ns and a manager built for
    /// ns. The fallback manager is built for ns whatever defaultPrefix holds: with defaultPrefix x
    /// and no manager, the constructor receives prefix x and a manager built for ns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest GetKeepConnectionAliveRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => new KeepConnectionAliveRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Works out the prefix and manager defaults once, then passes the property name, both resolved
    /// values and the element parser to GetObjectFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest GetKeepConnectionAliveRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetKeepConnectionAliveRequestFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static KeepConnectionAliveRequest? TryGetKeepConnectionAliveRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetKeepConnectionAliveRequestFromElement);

    /// <summary>
    /// Array form that gives GetObjectArrayFromElement the element parser, so every item it
    /// collects is read with one shared prefix and namespace manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<KeepConnectionAliveRequest> GetKeepConnectionAliveRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetKeepConnectionAliveRequestFromElement);

    /// <summary>
    /// The result for a missing property is whatever TryGetObjectArrayFromElement returns, typed
    /// here as a non-nullable list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<KeepConnectionAliveRequest> TryGetKeepConnectionAliveRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetKeepConnectionAliveRequestFromElement);
}
