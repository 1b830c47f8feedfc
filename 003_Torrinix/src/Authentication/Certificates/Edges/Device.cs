/*
 * A sealed record edge that adds no state of its own. Each constructor forwards to the matching
 * EdgeIn constructor, and JSON output, printed members and hashing are the base results unchanged.
 * Only the XML wrapper element and the fixed Relationship value differ from the base. Values come
 * from the public field constructor, from a JsonElement, or from an XmlElement with its prefix and
 * namespace manager; the last two are reached through DeviceJsonSerializer and
 * DeviceXmlSerializer.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Authentication.Certificates.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Device")]
public sealed record Device : EdgeIn, IDevice, IEquatable<Device>
{
   /// <summary>
   /// Returning typeof(Device) means record equality treats a Device and another EdgeIn record with
   /// equal fields as unequal.
   /// </summary>
   protected override Type EqualityContract => typeof(Device);
   public Device(
     Guid id,
     string? relatedPartitionKey,
     Guid sinkId,
     Guid vertexId)
     : base(id, relatedPartitionKey, sinkId, vertexId)
   {
   }

   internal Device(System.Text.Json.JsonElement json) : base(json)
   {
   }

   internal Device(
     System.Xml.XmlElement xmlElement,
     string defaultPrefix,
     System.Xml.XmlNamespaceManager nsmgr)
     : base(xmlElement, defaultPrefix, nsmgr)
   {
   }

   public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
   {
      base.ToJson(writer);
   }

   public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
   {
      await writer.WriteStartElementAsync(
         default,
         "Device",
         "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // Attributes must be written before child elements because XmlWriter cannot add an attribute
      // once element content has begun.
      await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   [JsonPropertyName("r")]
   [XmlElement("r")]
   public override string Relationship => "Authentication/Certificates/Device";

   public override string ToString()
   {
      var stringBuilder = new StringBuilder();
      stringBuilder.Append("Device");
      stringBuilder.Append(" { ");
      if (this.PrintMembers(stringBuilder))
         stringBuilder.Append(' ');
      stringBuilder.Append('}');
      return stringBuilder.ToString();
   }

   protected override bool PrintMembers(StringBuilder builder)
   {
      return base.PrintMembers(builder);
   }
   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   public bool Equals(Device? other)
      => ReferenceEquals(this, other) || base.Equals(other);

   Device(Device original) : base(original) { }
}
