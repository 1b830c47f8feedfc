/*
 * Holds one firmware description (file name, firmware URI, model, type and version) and converts
 * it to and from JSON and IEEE 2030.5 XML. Reading goes through the two static extension classes.
 * The JSON helpers hand each element to the internal JsonElement constructor. The XML helpers
 * first fill in a default "ns" prefix and namespace manager, then call the internal XmlElement
 * constructor. Writing runs the other way: ToJson emits the five values as properties, and
 * ToXmlAsync wraps attributes and child elements in a FirmwareInfo element. The same five
 * camelCase names appear in every reader, writer and attribute, so renaming one field means
 * changing it in all of them.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// The namespace here is the same literal that ToXmlAsync writes and that the XML helpers bind to
/// the "ns" prefix, so the three must stay equal.
/// </summary>
[XmlType(TypeName = "FirmwareInfo", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record FirmwareInfo : IFirmwareInfo, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public FirmwareInfo(string fileName, Uri firmwareUri, string model, string type, string version)
    {
        this.FileName = fileName;
        this.FirmwareUri = firmwareUri;
        this.Model = model;
        this.Type = type;
        this.Version = version;
    }

    /// <summary>
    /// Reads each field from a JSON property of the same camelCase name that ToJson writes, so
    /// output from ToJson can be read back by this constructor.
    /// </summary>
    internal FirmwareInfo(JsonElement json)
    {
        this.FileName = json.GetString("fileName");
        this.FirmwareUri = json.GetUri("firmwareUri");
        this.Model = json.GetString("model");
        this.Type = json.GetString("type");
        this.Version = json.GetString("version");
    }

    /// <summary>
    /// The prefix and namespace manager are passed unchanged to every field lookup. Outside callers
    /// reach this through FirmwareInfoXmlSerializer, which supplies them when omitted.
    /// </summary>
    internal FirmwareInfo(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.FileName = xmlElement.GetStringFromElement("fileName", defaultPrefix, nsmgr);
        this.FirmwareUri = xmlElement.GetUriFromElement("firmwareUri", defaultPrefix, nsmgr);
        this.Model = xmlElement.GetStringFromElement("model", defaultPrefix, nsmgr);
        this.Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
        this.Version = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only property name/value pairs and never starts or ends an object, so the caller must
    /// already have opened a JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("fileName", this.FileName);
        writer.WriteUri("firmwareUri", this.FirmwareUri);
        writer.WriteString("model", this.Model);
        writer.WriteString("type", this.Type);
        writer.WriteString("version", this.Version);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the choice of prefix for the 2030.5 namespace to the XmlWriter.
        await writer.WriteStartElementAsync(null, "FirmwareInfo", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(continueOnCapturedContext: false);
        // XmlWriter accepts attributes only before any child content, so this call must come
        // before WriteXmlElementsAsync.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// FirmwareInfo has no XML attributes, so this completes at once. ToXmlAsync still calls it to
    /// keep the attributes-then-elements sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Child elements are written in the fixed order fileName, firmwareUri, model, type, version.
    /// This matches the property order used by ToJson.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("fileName", null, null, this.FileName)
            .ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteUriToElementAsync("firmwareUri", null, null, this.FirmwareUri)
            .ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteStringToElementAsync("model", null, null, this.Model)
            .ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteStringToElementAsync("type", null, null, this.Type)
            .ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteStringToElementAsync("version", null, null, this.Version)
            .ConfigureAwait(continueOnCapturedContext: false);
    }

    [JsonPropertyName("fileName")]
    [XmlElement("fileName")]
    public string FileName { get; init; }

    [JsonPropertyName("firmwareUri")]
    [XmlElement("firmwareUri")]
    public Uri FirmwareUri { get; init; }

    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string Model { get; init; }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string Type { get; init; }

    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string Version { get; init; }
}

/// <summary>
/// Every overload here ends in the single-argument GetFirmwareInfo, which builds the record through
/// the internal JSON constructor. The other overloads pass it as a factory to the generic object
/// and array helpers.
/// </summary>
public static class FirmwareInfoJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        GetFirmwareInfo(this JsonElement element)
    {
        return new FirmwareInfo(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        GetFirmwareInfo(this JsonElement element, string propertyName)
    {
        // The one-argument overload is passed as a method group, so GetObject builds the record
        // from the value of the named property.
        return element.GetObject(propertyName, GetFirmwareInfo);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        TryGetFirmwareInfo(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetFirmwareInfo);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareInfo>
        GetFirmwareInfoArray(this JsonElement element)
    {
        return element.GetObjectArray(GetFirmwareInfo);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareInfo>
        GetFirmwareInfoArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetFirmwareInfo);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareInfo>
        TryGetFirmwareInfoArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetFirmwareInfo);
    }
}

/// <summary>
/// Each helper replaces a missing prefix with "ns" and a missing namespace manager with one built
/// by DefaultNamespaceManager from "ns" and the 2030.5 URI. Then it builds records through the
/// internal XML constructor.
/// </summary>
public static class FirmwareInfoXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        GetFirmwareInfoFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // The default manager is always built for "ns", even when the caller passes a different
        // defaultPrefix. For example, a caller passing prefix "p" without a manager gets a manager
        // that knows only "ns", so a custom prefix needs its own manager.
        return new FirmwareInfo(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        GetFirmwareInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // The named child is located with the same prefix and manager, and the single-element
        // overload is passed as the factory that turns it into a record.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFirmwareInfoFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareInfo
        TryGetFirmwareInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFirmwareInfoFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareInfo>
        GetFirmwareInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // Uses the same defaults as the single-object overloads and the same element factory for
        // each item of the list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFirmwareInfoFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareInfo>
        TryGetFirmwareInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFirmwareInfoFromElement);
    }
}
