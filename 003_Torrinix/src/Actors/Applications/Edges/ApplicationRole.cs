/*
 * Abstract edge record that adds an app role assignment id to EdgeOut and carries it through
 * construction, JSON and XML reading and writing, copying, equality and printing. Each member runs
 * the EdgeOut version first and then handles the id under the key appRoleId, so concrete roles
 * inherit the field without code of their own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ApplicationRole))]
public abstract record ApplicationRole : EdgeOut, IApplicationRole
{
  protected ApplicationRole(string appRoleAssignmentId, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id: id, relatedPartitionKey: relatedPartitionKey, sinkId: sinkId, vertexId: vertexId)
  {
    AppRoleAssignmentId = appRoleAssignmentId;
  }

  /// <summary>
  /// Reads the id from the JSON property appRoleId, the same key ToJson writes, so a role written
  /// here reads back with its id.
  /// </summary>
  protected ApplicationRole(JsonElement json) : base(json)
  {
    AppRoleAssignmentId = json.GetString("appRoleId");
  }

  protected ApplicationRole(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
    AppRoleAssignmentId = xmlElement.GetStringFromElement("appRoleId", defaultPrefix, nsmgr);
  }

  [JsonPropertyName("appRoleId"), XmlElement("appRoleId")]
  public string AppRoleAssignmentId { get; init; }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
    // Written after the base properties, so appRoleId follows them in the object.
    writer.WriteString("appRoleId", AppRoleAssignmentId);    
  }

  public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteStringToElementAsync("appRoleId", null, null, AppRoleAssignmentId).ConfigureAwait(false);
  }
  
  public override string ToString()
  {
    StringBuilder builder = new StringBuilder();
    builder.Append("ApplicationRole");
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
    if (base.PrintMembers(builder))
    {
      // Adds the separator only when the base printed something, so no leading comma appears.
      builder.Append(", ");
    }
    builder.Append("AppRoleAssignmentId = ");
    builder.Append(AppRoleAssignmentId);
    return true;
  }
  public override int GetHashCode()
  {
    // Mixes the base hash with the id's hash, so roles that share an edge but differ in id usually
    // hash apart.
    return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AppRoleAssignmentId);
  }
  public virtual bool Equals(ApplicationRole? other)
  {
    // The id is compared only after the EdgeOut part matches, and a reference match skips both
    // checks.
    return (object)this == other || (base.Equals((EdgeOut?)other) && EqualityComparer<string>.Default.Equals(AppRoleAssignmentId, other.AppRoleAssignmentId));
  }
  protected ApplicationRole(ApplicationRole original) : base(original)
  {
    AppRoleAssignmentId = original.AppRoleAssignmentId;
  }
}
