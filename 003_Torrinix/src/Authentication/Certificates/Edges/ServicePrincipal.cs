/*
 * A sealed record edge with the same shape as the other certificate edges. All state, JSON output,
 * printed members and hashing come from EdgeIn. The type adds only a ServicePrincipal XML wrapper
 * in the urn:ieee:std:2030.5:ns namespace and its own Relationship string, serialized under the
 * short name "r". The internal JsonElement and XmlElement constructors pass their input straight
 * to the base readers.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Authentication.Certificates.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ServicePrincipal")]
public sealed record ServicePrincipal : EdgeIn, IServicePrincipal, IEquatable<ServicePrincipal>
{
   /// <summary>
   /// Base record equality compares this contract, so a ServicePrincipal never equals a Device or
   /// SigningAuthority with the same id, partition key, sink and vertex.
   /// </summary>
   protected override Type EqualityContract => typeof(ServicePrincipal);
   public ServicePrincipal(
     Guid id,
     string? relatedPartitionKey,
     Guid sinkId,
     Guid vertexId)
     : base(id, relatedPartitionKey, sinkId, vertexId)
   {
   }

   internal ServicePrincipal(System.Text.Json.JsonElement json) : base(json)
   {
   }

   internal ServicePrincipal(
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
         "ServicePrincipal",
         "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   [JsonPropertyName("r")]
   [XmlElement("r")]
   public override string Relationship => "Authentication/Certificates/ServicePrincipal";

   public override string ToString()
   {
      var stringBuilder = new StringBuilder();
      stringBuilder.Append("ServicePrincipal");
      stringBuilder.Append(" { ");
      // A true result means members were appended, so a space is added before the closing brace,
      // giving "ServicePrincipal { ... }"; a false result gives "ServicePrincipal { }".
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

   public bool Equals(ServicePrincipal? other)
      => ReferenceEquals(this, other) || base.Equals(other);

   ServicePrincipal(ServicePrincipal original) : base(original) { }
}
