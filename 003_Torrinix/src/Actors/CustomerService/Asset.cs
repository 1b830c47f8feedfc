/*
 * Asset is a record of four optional strings (product ID, product name, serial number and status
 * code) in the urn:ieee:std:2030.5:ns namespace. It is built directly, or filled from a
 * JsonElement or an XmlElement, and written out through a Utf8JsonWriter or an XmlWriter. Both
 * readers and both writers use the same four element and property names as the attributes on the
 * properties. That match lets a value written by ToJson or ToXmlAsync be read back by the matching
 * constructor.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;


namespace Torrinix.Actors.CustomerService;

[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Asset")]
public sealed record Asset : IAsset, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Vendor declared product identifier (IEEE 2030.5 Responses Supported)..
    /// </summary>
    [JsonPropertyName("productID"), XmlElement("productID")]
    public string? ProductId { get; init; }
    /// <summary>
    /// optional user assigned display name for the asset.
    /// </summary>
    [JsonPropertyName("productName"), XmlElement("productName")]
    public string? ProductName { get; init; }
    /// <summary>
    /// Serial number of the asset, read and written under the name serialNumber in both JSON and
    /// XML.
    /// </summary>
    [JsonPropertyName("serialNumber"), XmlElement("serialNumber")]
    public string? SerialNumber { get; init; }

    /// <summary>
    /// current status code for the asset.
    /// </summary>
    [JsonPropertyName("statusCode"), XmlElement("statusCode")]
    public string? StatusCode { get; init; }

    /// <summary>
    /// Every argument defaults to null, so new Asset() gives a record with all four properties
    /// unset.
    /// </summary>
    public Asset(string? productId = default,
        string? productName = default,
        string? serialNumber = default,
        string? statusCode = default)
    {
        ProductId = productId;
        ProductName = productName;
        SerialNumber = serialNumber;
        StatusCode = statusCode;
    }

    /// <summary>
    /// Each property is looked up by the same name that ToJson writes, so JSON produced by ToJson
    /// can be read back here.
    /// </summary>
    internal Asset(JsonElement json)
    {
        ProductId = json.TryGetString("productID");
        ProductName = json.TryGetString("productName");
        SerialNumber = json.TryGetString("serialNumber");
        StatusCode = json.TryGetString("statusCode");
    }

    /// <summary>
    /// The same prefix and namespace manager are used for every child lookup, so all four children
    /// must sit in the namespace that the prefix maps to.
    /// </summary>
    internal Asset(System.Xml.XmlElement xmlElement,
                string defaultPrefix,
                System.Xml.XmlNamespaceManager nsmgr)
    {

        ProductId = xmlElement.TryGetStringFromElement("productID", defaultPrefix, nsmgr);
        ProductName = xmlElement.TryGetStringFromElement("productName", defaultPrefix, nsmgr);
        SerialNumber = xmlElement.TryGetStringFromElement("serialNumber", defaultPrefix, nsmgr);
        StatusCode = xmlElement.TryGetStringFromElement("statusCode", defaultPrefix, nsmgr);
    }



    /// <summary>
    /// Writes only the four properties and opens or closes no JSON object, so the caller must
    /// already have an object open on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("productID", ProductId);
        writer.SafeWriteString("productName", ProductName);
        writer.SafeWriteString("serialNumber", SerialNumber);
        writer.SafeWriteString("statusCode", StatusCode);
    }

    /// <summary>
    /// The order is fixed because XmlWriter needs attributes written before any child content:
    /// start element, then attributes, then children, then the end element.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Asset", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Asset has no XML attributes, so this completes at once without writing anything.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    /// <summary>
    /// Passes null prefix and namespace for each child, so the children take the namespace of the
    /// enclosing Asset element that ToXmlAsync opened.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("productID", default, default, ProductId).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("productName", default, default, ProductName).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("serialNumber", default, default, SerialNumber).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("statusCode", default, default, StatusCode).ConfigureAwait(false);
    }
}
