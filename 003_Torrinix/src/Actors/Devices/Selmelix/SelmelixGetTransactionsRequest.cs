/*
 * A record holding one optional name that is read from JSON or XML and written back as JSON, XML
 * or text. The internal constructors are reached through the extension methods in the serializer
 * classes, and each reads only the "name" value. XML output wraps the name in a
 * SelmelixGetTransactionsRequest element in the "urn:ieee:std:2030.5:ns" namespace.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// A data structure representing a request to retrieve a collection of transactions.
/// </summary>
[XmlTypeAttribute(nameof(SelmelixGetTransactionsRequest), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGetTransactionsRequest : ISelmelixGetTransactionsRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
  public SelmelixGetTransactionsRequest(string? name = null)
  {
    Name = name;
  }

  /// <summary>
  /// Called by GetSelmelixGetTransactionsRequest in the JSON serializer class.
  /// </summary>
  internal SelmelixGetTransactionsRequest(JsonElement json)
  {
    Name = json.TryGetString("name");
  }
  
  /// <summary>
  /// Called by the XML serializer, which passes "ns" and a namespace manager for the 2030.5
  /// namespace when the caller gives neither.
  /// </summary>
  internal SelmelixGetTransactionsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
  }

  [JsonPropertyName("name")]
  [XmlElementAttribute("name")]
  public string? Name { get; init; }

  public void ToJson(Utf8JsonWriter writer)
  {
    writer.SafeWriteString("name", Name);
  }

  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, nameof(SelmelixGetTransactionsRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes go before child elements because an XmlWriter accepts attributes only while the
    // start tag is still open.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {
    // The record has no XML attributes, so this completes at once and writes nothing.
    return default;
  }

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
  }
  
  /// <inheritdoc/>
  public override string ToString()
  {      
    var builder = new StringBuilder();
  
    builder.Append(nameof(SelmelixGetTransactionsRequest));
    builder.Append(" { ");
    // PrintMembers returns false when it wrote nothing, so the space is added only after members:
    // "SelmelixGetTransactionsRequest { Name = a }" versus "SelmelixGetTransactionsRequest { }".
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }
}
