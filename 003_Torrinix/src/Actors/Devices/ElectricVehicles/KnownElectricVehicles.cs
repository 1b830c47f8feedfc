/*
 * Reads and writes electric-vehicle records for a graph of devices, in both JSON and XML.
 * ElectricVehicleMetadataController adds battery size, brand, DC charging protocol and model to a
 * VertexController; it reads them from JSON in its constructor and writes them back in ToJson
 * under the same four keys. ElectricVehicleDefinition adds no state to ConfigurableComponent, so
 * its equality, hashing and printing all defer to the base. The static serializer classes are
 * extension methods on JsonElement and XmlElement. Each passes a single-element factory to shared
 * helpers that read one object, an optional one, or an array under a property name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

//EV.Metadata
public sealed record ElectricVehicleMetadataController : VertexController, IElectricVehicleMetadata,IEquatable<ElectricVehicleMetadataController>
{
  /// <summary>
  /// The base constructor consumes the vertex fields first, then the four vehicle properties are
  /// read by fixed key. These keys must stay in step with those written in ToJson and with the
  /// attribute names on the properties, since nothing ties the hand-written strings together.
  /// </summary>
  internal ElectricVehicleMetadataController(JsonElement json) : base(json)
  {
    BatterySize = json.GetInt32("batterySize");
    Brand = json.GetString("brand");
    // The protocol goes through dedicated enum helpers here and in ToJson
    // (GetEvDcChargingProtocol, WriteStringEnum), which must agree on how the enum is represented.
    ChargingProtocol = json.GetEvDcChargingProtocol("chargingProtocol");
    Model = json.GetString("model");
  }
  
  public override void ToJson(Utf8JsonWriter writer)
  {
    // This override writes no start or end object of its own, so the four properties land in
    // whatever object is open after base.ToJson returns, after the base properties.
    base.ToJson(writer);
    writer.WriteInt32("batterySize", BatterySize);
    writer.WriteString("brand", Brand);
    writer.WriteStringEnum("chargingProtocol", ChargingProtocol);
    writer.WriteString("model", Model);
  }
  
  /// <summary>
  /// These attributes serve reflection-based serializers only; the manual ToJson and the JSON
  /// constructor use their own string literals, so a rename must touch both places.
  /// </summary>
  [JsonPropertyName("batterySize")]
  [XmlElement("batterySize")]
  public int BatterySize { get; init; }
  
  [JsonPropertyName("brand")]
  [XmlElement("brand")]
  public string Brand { get; init; }
  
  [JsonPropertyName("chargingProtocol")]
  [XmlElement("chargingProtocol")]
  public EvDcChargingProtocol ChargingProtocol { get; init; }
  
  [JsonPropertyName("model")]
  [XmlElement("model")]
  public string Model { get; init; }
  
  /// <summary>
  /// Returns the same fixed path for every instance, naming this vertex kind, and is exposed to
  /// attribute-driven serializers under the name pk.
  /// </summary>
  [JsonPropertyName("pk")]
  [XmlElement("pk")]
  public override string Type => "Actors/Devices/ElectricVehicles/ElectricVehicleMetadata";

  /// <summary>
  /// Produces text such as "ElectricVehicleMetadataController { &lt;base members&gt;, BatterySize =
  /// 60, Brand = B, ChargingProtocol = P, Model = M }". PrintMembers here returns true in every
  /// case, so the space before the closing brace is always added.
  /// </summary>
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append($"{nameof(ElectricVehicleMetadataController)}");
    sb.Append(" { ");
    if (PrintMembers(sb))
    {
      sb.Append(' ');
    }
    sb.Append('}');
    return sb.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    // The separator is added only when the base printed something, so the output never starts with
    // a stray comma.
    if (base.PrintMembers(builder))
    {
      builder.Append(", ");
    }
    builder.Append($"{nameof(BatterySize)} = ");
    builder.Append(BatterySize);
    builder.Append($", {nameof(Brand)} = ");
    // A null Brand or Model appends nothing, leaving "Brand = " with an empty value rather than
    // throwing.
    builder.Append(Brand);
    builder.Append($", {nameof(ChargingProtocol)} = ");
    builder.Append(ChargingProtocol);
    builder.Append($", {nameof(Model)} = ");
    builder.Append(Model);
    return true;
  }

  public override int GetHashCode()
  {
    // Folds the hashes in a fixed order: base, BatterySize, Brand, ChargingProtocol, Model. Before
    // each field is added, the running value is multiplied by -1521134295.
    // EqualityComparer<string>.Default hashes null as 0, so null strings are allowed. The field
    // set must match the one in Equals, or equal records could hash differently.
    return (((((base.GetHashCode() * -1521134295) 
              + EqualityComparer<int>.Default.GetHashCode(BatterySize)) * -1521134295) 
             + EqualityComparer<string>.Default.GetHashCode(Brand)) * -1521134295 
            + EqualityComparer<EvDcChargingProtocol>.Default.GetHashCode(ChargingProtocol)) * -1521134295 
           + EqualityComparer<string>.Default.GetHashCode(Model);
  }
  
  public bool Equals(ElectricVehicleMetadataController other)
  {
    // A reference-identical argument returns true at once. Otherwise the base must be equal and
    // all four fields must match through their default comparers, with strings compared ordinally
    // and case-sensitively. Because && binds tighter than ||, the inner parentheses do not change
    // the grouping.
    return (object)this == other 
           || (base.Equals(other)
               && EqualityComparer<int>.Default.Equals(BatterySize, other.BatterySize))
               && EqualityComparer<string>.Default.Equals(Brand, other.Brand)
               && EqualityComparer<EvDcChargingProtocol>.Default.Equals(ChargingProtocol, other.ChargingProtocol)
               && EqualityComparer<string>.Default.Equals(Model, other.Model);
  }
  
  /// <summary>
  /// A with-expression clones through this constructor, so any new property that is not copied here
  /// would come out of the copy at its default value.
  /// </summary>
  private ElectricVehicleMetadataController(ElectricVehicleMetadataController original) : base(original)
  {
    BatterySize = original.BatterySize;
    Brand = original.Brand;
    ChargingProtocol = original.ChargingProtocol;
    Model = original.Model;
  }
}

/// <summary>
/// These methods return ElectricVehicleMetadata, not the controller. Each overload hands the
/// single-element GetElectricVehicleMetadata to a shared helper as the per-item factory, so
/// per-object parsing lives in one place.
/// </summary>
public static class ElectricVehicleMetadataJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata GetElectricVehicleMetadata(this JsonElement element)
  {
    return new ElectricVehicleMetadata(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata GetElectricVehicleMetadata(this JsonElement element, string propertyName)
  {
    return element.GetObject(propertyName, GetElectricVehicleMetadata);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata TryGetElectricVehicleMetadata(this JsonElement element, string propertyName)
  {
    return element.TryGetObject(propertyName, GetElectricVehicleMetadata);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleMetadata> GetElectricVehicleMetadataArray(this JsonElement element)
  {
    return element.GetObjectArray(GetElectricVehicleMetadata);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleMetadata> GetElectricVehicleMetadataArray(this JsonElement element, string propertyName)
  {
    return element.GetObjectArray(propertyName, GetElectricVehicleMetadata);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleMetadata> TryGetElectricVehicleMetadataArray(this JsonElement element, string propertyName)
  {
    return element.TryGetObjectArray(propertyName, GetElectricVehicleMetadata);
  }

  /// <summary>
  /// Kept internal, matching the internal JSON constructor it wraps; it is the only method here
  /// that yields the controller type.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  internal static ElectricVehicleMetadataController GetElectricVehicleMetadataController(this JsonElement element)
  {
    return new ElectricVehicleMetadataController(element);
  }
}

/// <summary>
/// Every method fills a missing prefix with ns and a missing namespace manager with one that
/// DefaultNamespaceManager builds for ns and the fixed standard namespace. That manager is built
/// anew on each call that lacks one, so callers reading many elements can pass their own to reuse
/// it.
/// </summary>
public static class ElectricVehicleMetadataXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata GetElectricVehicleMetadataFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    // The fallback manager binds only ns, whatever defaultPrefix is passed, so a caller using
    // another prefix needs to supply a manager that binds it.
    return new ElectricVehicleMetadata(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata GetElectricVehicleMetadataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    // The method group resolves to the three-parameter overload above, which matches the per-item
    // factory the helper expects.
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleMetadataFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleMetadata? TryGetElectricVehicleMetadataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleMetadataFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleMetadata>? GetElectricVehicleMetadataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleMetadataFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleMetadata>? TryGetElectricVehicleMetadataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleMetadataFromElement);
  }
}

//EV.Definition
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ElectricVehicleDefinition")]
public sealed record ElectricVehicleDefinition : ConfigurableComponent, IElectricVehicleDefinition, IEquatable<ElectricVehicleDefinition>
{
  /// <summary>
  /// Builds a definition from an optional configuration; when none is given, null is passed on to
  /// the base.
  /// </summary>
  public ElectricVehicleDefinition(IComponentConfiguration? configuration = default) : base(configuration)
  {
  }
  
  /// <summary>
  /// Used by the JSON extension methods below; all parsing happens in ConfigurableComponent.
  /// </summary>
  internal ElectricVehicleDefinition(JsonElement json) : base(json)
  {
  }

  /// <summary>
  /// Used by the XML extension methods, which always supply a prefix, defaulting to ns.
  /// </summary>
  internal ElectricVehicleDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
  }
  
  /// <summary>
  /// If the base prints nothing, the sequence " { " then '}' yields "ElectricVehicleDefinition {
  /// }". If it prints members, a space is added before the closing brace.
  /// </summary>
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append($"{nameof(ElectricVehicleDefinition)}");
    sb.Append(" { ");
    if (PrintMembers(sb))
    {
      sb.Append(' ');
    }
    sb.Append('}');
    return sb.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    // Returns the base's result unchanged, which tells ToString whether to add the space before
    // the closing brace.
    return base.PrintMembers(builder);
  }

  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  
  /// <summary>
  /// A reference-identical argument returns true; every other case, null included, is decided by
  /// base.Equals.
  /// </summary>
  public bool Equals(ElectricVehicleDefinition? other)
  {
    return (object)this == other || base.Equals(other);
  }
  
  /// <summary>
  /// A with-expression clones through this constructor, which has only base state to copy.
  /// </summary>
  private ElectricVehicleDefinition(ElectricVehicleDefinition original) : base(original)
  {
  }
}


/// <summary>
/// Same overload set as the metadata JSON serializer, each built on the single-element
/// GetElectricVehicleDefinition, but with no controller variant.
/// </summary>
public static class ElectricVehicleDefinitionJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition GetElectricVehicleDefinition(this JsonElement element)
  {
    return new ElectricVehicleDefinition(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition GetElectricVehicleDefinition(this JsonElement element, string propertyName)
  {
    return element.GetObject(propertyName, GetElectricVehicleDefinition);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition TryGetElectricVehicleDefinition(this JsonElement element, string propertyName)
  {
    return element.TryGetObject(propertyName, GetElectricVehicleDefinition);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleDefinition> GetElectricVehicleDefinitionArray(this JsonElement element)
  {
    return element.GetObjectArray(GetElectricVehicleDefinition);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleDefinition> GetElectricVehicleDefinitionArray(this JsonElement element, string propertyName)
  {
    return element.GetObjectArray(propertyName, GetElectricVehicleDefinition);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleDefinition> TryGetElectricVehicleDefinitionArray(this JsonElement element, string propertyName)
  {
    return element.TryGetObjectArray(propertyName, GetElectricVehicleDefinition);
  }
}

/// <summary>
/// Applies the same ns prefix and namespace-manager fallbacks as the metadata XML serializer, so
/// both types resolve names in the same namespace unless a caller overrides them.
/// </summary>
public static class ElectricVehicleDefinitionXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition GetElectricVehicleDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return new ElectricVehicleDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition GetElectricVehicleDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleDefinitionFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ElectricVehicleDefinition? TryGetElectricVehicleDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleDefinitionFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleDefinition>? GetElectricVehicleDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleDefinitionFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ElectricVehicleDefinition>? TryGetElectricVehicleDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
  {
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetElectricVehicleDefinitionFromElement);
  }
}
