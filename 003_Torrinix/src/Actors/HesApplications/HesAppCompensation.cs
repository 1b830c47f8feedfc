/*
 * Holds three optional header strings and an optional compensation type, and moves them between
 * JSON and XML. Each value can be passed in directly, read from a JsonElement by lowercase key, or
 * read from child elements of an XmlElement. ToJson and WriteXmlElementsAsync write the same four
 * lowercase names back, so the matching constructor can read that output again. ToXmlAsync wraps
 * the elements in a start and end element and runs the attribute step before the element step.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesAppCompensation")]
/// <inheritdoc cref="IHesAppCompensation" />
public sealed record HesAppCompensation : IHesAppCompensation
{
   /// <summary>
   /// All parameters are optional, so new HesAppCompensation() gives an instance whose four
   /// properties are all null.
   /// </summary>
   public HesAppCompensation(
      string? header1 = null,
      string? header2 = null,
      string? header3 = null,
      HesApplicationCompensationType? type = null)
   {
      Header1 = header1;
      Header2 = header2;
      Header3 = header3;
      Type = type;
   }

   /// <summary>
   /// Reads the keys header1, header2, header3 and type from the given object; the Try lookups give
   /// nullable results, matching the nullable properties.
   /// </summary>
   internal HesAppCompensation(JsonElement json)
   {
      Header1 = json.TryGetString("header1");
      Header2 = json.TryGetString("header2");
      Header3 = json.TryGetString("header3");
      Type = json.TryGetHesApplicationCompensationType("type");
   }

   /// <summary>
   /// The headers and the type element are all looked up with defaultPrefix, so they are resolved
   /// in the same namespace.
   /// </summary>
   internal HesAppCompensation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
   {
      Header1 = xmlElement.TryGetStringFromElement("header1", defaultPrefix, nsmgr);
      Header2 = xmlElement.TryGetStringFromElement("header2", defaultPrefix, nsmgr);
      Header3 = xmlElement.TryGetStringFromElement("header3", defaultPrefix, nsmgr);
      Type = xmlElement.TryGetHesApplicationCompensationTypeFromElement("type", defaultPrefix, nsmgr);
   }

   /// <summary>
   /// Writes only the properties and not the surrounding braces, so the caller must already have
   /// started a JSON object. Each key comes from nameof lowered: nameof(Header1) is "Header1",
   /// which becomes "header1", the same key that the JSON constructor reads and JsonPropertyName
   /// declares; renaming a property changes the key.
   /// </summary>
   public void ToJson(Utf8JsonWriter writer)
   {
      writer.SafeWriteString(nameof(Header1).ToLowerInvariant(), Header1);
      writer.SafeWriteString(nameof(Header2).ToLowerInvariant(), Header2);
      writer.SafeWriteString(nameof(Header3).ToLowerInvariant(), Header3);
      writer.SafeWriteStringEnum(nameof(Type).ToLowerInvariant(), Type);
   }

   public async ValueTask ToXmlAsync(XmlWriter writer)
   {
      // GetType().Name is "HesAppCompensation" because the record is sealed, so the root element
      // always carries the type name in the 2030.5 namespace.
      await writer.WriteStartElementAsync(null, GetType().Name, "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
   {
      // No values are written as attributes, so this returns a completed task without touching the
      // writer.
      return ValueTask.CompletedTask;
   }

   public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
   {
      // Child elements pass null for prefix and namespace, and this order sets the output order
      // header1, header2, header3, type.
      await writer.SafeWriteStringToElementAsync(nameof(Header1).ToLowerInvariant(), null, null, Header1).ConfigureAwait(false);
      await writer.SafeWriteStringToElementAsync(nameof(Header2).ToLowerInvariant(), null, null, Header2).ConfigureAwait(false);
      await writer.SafeWriteStringToElementAsync(nameof(Header3).ToLowerInvariant(), null, null, Header3).ConfigureAwait(false);
      await writer.SafeWriteStringEnumToElementAsync(nameof(Type).ToLowerInvariant(), null, null, Type).ConfigureAwait(false);
   }

   [JsonPropertyName("header1")]
   [XmlElement("header1")]
   public string? Header1 { get; init; }

   [JsonPropertyName("header2")]
   [XmlElement("header2")]
   public string? Header2 { get; init; }

   [JsonPropertyName("header3")]
   [XmlElement("header3")]
   public string? Header3 { get; init; }

   [JsonPropertyName("type")]
   [XmlElement("type")]
   public HesApplicationCompensationType? Type { get; init; }
}
