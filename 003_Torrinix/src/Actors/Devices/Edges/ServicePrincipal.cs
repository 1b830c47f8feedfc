/*
 * Models one kind of inbound graph edge as a record that adds only its XML element name in the
 * IEEE 2030.5 namespace and a fixed relationship string, while EdgeIn handles data, serialization
 * bodies, printing and equality. JSON reading goes through extension methods that pass
 * GetServicePrincipal as the factory to generic object and array helpers. Warnings are disabled
 * for the whole file.
 */
#pragma warning disable
namespace Torrinix.Actors.Devices.Edges;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

[XmlType("ServicePrincipal", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ServicePrincipal : EdgeIn, IServicePrincipal
{
  /// <summary>
  /// Returns this exact type, so record equality can separate it from sibling edge records that
  /// store the same values.
  /// </summary>
  protected override System.Type EqualityContract { get => typeof(ServicePrincipal); }
  public ServicePrincipal(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  internal ServicePrincipal(System.Text.Json.JsonElement json) : base(json) { }

  /// <summary>
  /// Takes a prefix and namespace manager that are already resolved; nothing in this file supplies
  /// defaults for them.
  /// </summary>
  internal ServicePrincipal(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <summary>
  /// No members are added, so the JSON is what EdgeIn writes.
  /// </summary>
  public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }
  public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "ServicePrincipal", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    // Attributes must come before child elements because XmlWriter rejects attributes once element
    // content has started.
    await WriteXmlAttributesAsync(writer)
      .ConfigureAwait(false);
    await WriteXmlElementsAsync(writer)
      .ConfigureAwait(false);
    await writer.WriteEndElementAsync()
      .ConfigureAwait(false);
  }

  /// <summary>
  /// Fixed for this type and written under the key "r" in both JSON and XML.
  /// </summary>
  [XmlElement("r")]
  [JsonPropertyName("r")]
  public override string Relationship { get => "Actors/Devices/ServicePrincipal"; }
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append("ServicePrincipal");
    builder.Append(" { ");
    // When PrintMembers returns true, a space is added and the result reads "ServicePrincipal {
    // members }"; when it returns false, the result is "ServicePrincipal { }".
    if (PrintMembers(builder))
      builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
  }
  protected override bool PrintMembers(System.Text.StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }
  /// <summary>
  /// Defers to the base, as Equals does, so equal records hash alike.
  /// </summary>
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  /// <summary>
  /// The same instance short-circuits to true; any other value is compared as EdgeIn.
  /// </summary>
  public bool Equals(ServicePrincipal other)
  {
    return ReferenceEquals(this, other) || base.Equals((EdgeIn)other);
  }
}
public static class ServicePrincipalJsonSerializer
{
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ServicePrincipal GetServicePrincipal(this System.Text.Json.JsonElement element)
  {
    return new ServicePrincipal(element);
  }

  /// <summary>
  /// The ! only suppresses nullable warnings; a missing property is handled by GetObject, not here.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ServicePrincipal GetServicePrincipal(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObject<ServicePrincipal>(propertyName, GetServicePrincipal)!;

  /// <summary>
  /// A null result from the helper comes back as null.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ServicePrincipal? TryGetServicePrincipal(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObject<ServicePrincipal>(propertyName, GetServicePrincipal) is { } value ? value : null;

  /// <summary>
  /// Reads the element itself as the array and builds each entry with GetServicePrincipal.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ServicePrincipal> GetServicePrincipalArray(this System.Text.Json.JsonElement element) =>
    element.GetObjectArray<ServicePrincipal>(GetServicePrincipal)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ServicePrincipal> GetServicePrincipalArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObjectArray<ServicePrincipal>(propertyName, GetServicePrincipal)!;

  /// <summary>
  /// A null result from the helper comes back as null.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ServicePrincipal> TryGetServicePrincipalArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObjectArray<ServicePrincipal>(propertyName, GetServicePrincipal) is { } value ? value : null;
}
