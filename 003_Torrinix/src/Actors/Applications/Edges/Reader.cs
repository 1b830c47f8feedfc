/*
 * Concrete application role with no state of its own: it fixes the relationship string and writes
 * its own XML element, and leaves the id, equality, hashing and printing to ApplicationRole.
 * ApplicationRoleJsonSerializer and ApplicationRoleXmlSerializer read r and route this string to
 * the internal constructors here through ReaderJsonSerializer and ReaderXmlSerializer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(Reader))]
public sealed record Reader : ApplicationRole, IReader
{
  public Reader(string appRoleAssignmentId, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(appRoleAssignmentId: appRoleAssignmentId, id: id, relatedPartitionKey: relatedPartitionKey, sinkId: sinkId, vertexId: vertexId)
  {
  }

  internal Reader(JsonElement json) : base(json)
  {
  }

  internal Reader(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
  }

  /// <summary>
  /// Matches the case label that both dispatchers switch on to build a Reader; changing one without
  /// the other sends this string to their default case, which throws JsonException.
  /// </summary>
  [JsonPropertyName("r"), XmlElement("r")]
  public override string Relationship => "Actors/Applications/Reader";
  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer
.WriteStartElementAsync(prefix: null, localName: nameof(Reader), ns: "urn:ieee:std:2030.5:ns")
    .ConfigureAwait(false);
    // Attributes go before child elements because XmlWriter cannot add attributes once element
    // content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  private Reader(Reader original) : base(original)
  {
  }
  public override string ToString()
  {
    StringBuilder builder = new StringBuilder();
    builder.Append("Reader");
    builder.Append(" { ");
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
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
  /// Reader adds nothing to compare, so ApplicationRole decides equality.
  /// </summary>
  public bool Equals(Reader? other)
  {
    return (object)this == other || base.Equals((ApplicationRole?)other);
  }
}
