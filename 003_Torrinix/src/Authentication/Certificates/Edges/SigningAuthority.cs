/*
 * A sealed record edge with no fields beyond EdgeIn. Constructors, JSON writing, printed members
 * and hashing all forward to the base, while ToXmlAsync encloses the base attribute and element
 * output in a SigningAuthority element of the urn:ieee:std:2030.5:ns namespace. The Relationship
 * value "Authentication/Certificates/SigningAuthority" is fixed for the type and serialized as
 * "r". It is the one property whose value differs from the Device and ServicePrincipal edges.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Authentication.Certificates.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SigningAuthority")]
public sealed record SigningAuthority : EdgeIn, ISigningAuthority, IEquatable<SigningAuthority>
{
   protected override Type EqualityContract => typeof(SigningAuthority);
   public SigningAuthority(
     Guid id,
     string? relatedPartitionKey,
     Guid sinkId,
     Guid vertexId)
     : base(id, relatedPartitionKey, sinkId, vertexId)
   {
   }

   internal SigningAuthority(System.Text.Json.JsonElement json) : base(json)
   {
   }

   internal SigningAuthority(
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
      // The element is opened with no prefix and closed only after the base writers finish, so
      // everything WriteXmlAttributesAsync and WriteXmlElementsAsync emit lands inside it.
      // Attributes come first because XmlWriter rejects attributes after content.
      await writer.WriteStartElementAsync(
         default,
         "SigningAuthority",
         "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   [JsonPropertyName("r")]
   [XmlElement("r")]
   public override string Relationship => "Authentication/Certificates/SigningAuthority";

   public override string ToString()
   {
      var stringBuilder = new StringBuilder();
      stringBuilder.Append("SigningAuthority");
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

   /// <summary>
   /// Reference equality short-circuits the field comparison; otherwise the base record Equals
   /// decides, including the EqualityContract check.
   /// </summary>
   public bool Equals(SigningAuthority? other)
      => ReferenceEquals(this, other) || base.Equals(other);

   SigningAuthority(SigningAuthority original) : base(original) { }
}
