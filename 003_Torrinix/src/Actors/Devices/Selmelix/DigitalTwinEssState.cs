/*
 * Holds a storage snapshot made of a charging state and an optional state of charge, and converts
 * it to and from JSON and XML in the IEEE 2030.5 namespace. Values come in through the public
 * constructor or the two internal ones for JSON and XML, and the two static classes below are the
 * public way to reach those internal constructors. Output goes through ToJson, which writes bare
 * properties, or ToXmlAsync, which wraps the same two fields in a DigitalTwinEssState element.
 * Equality, hashing, ToString and the copy constructor all read both fields, so a new field must
 * be added to each of them.
 */
#pragma warning disable IDE0130
#nullable enable
#pragma warning restore IDE0130

using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;


/// <summary>
/// Represents information about the ESS.
/// </summary>

[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName="DigitalTwinEssState")]
public sealed record DigitalTwinEssState : IDigitalTwinEssState
  , global::System.IEquatable<DigitalTwinEssState>
  , global::Torrinix.Graph.IGraphSerializable 
  , global::Torrinix.Graph.IXmlSerialize
  , global::Torrinix.Graph.IJsonSerialize
{
  /// <summary>
  /// Backing field that Equals, GetHashCode and the copy constructor read directly instead of going
  /// through the property.
  /// </summary>
  private readonly global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState _chargingState;
  /// <summary>
  /// Null means no state of charge was given, and a record with a null value equals only another
  /// record whose value is also null.
  /// </summary>
  private readonly global::System.Nullable<global::System.Double> _soC;

    /// <summary>
    /// Initializes a new instance of the <see cref="DigitalTwinEssState"/> class.
    /// </summary>
    public DigitalTwinEssState(global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState chargingState, global::System.Nullable<global::System.Double> soC = default)
    {
        // Both assignments go through the init accessors, and a caller that omits soC gets null,
        // not zero.
        ChargingState = chargingState;
        SoC = soC;
    }
      /// <summary>
      /// Reads a JSON object using the same names as the JsonPropertyName attributes: chargingState
      /// through a Get helper for the non-nullable enum, and soC through a TryGet helper for the
      /// nullable double.
      /// </summary>
      internal DigitalTwinEssState(JsonElement json)
      {
        ChargingState = json.GetChargingState("chargingState");
        SoC = json.TryGetDouble("soC");
      }
      /// <summary>
      /// The charging state and SoC are both looked up with the caller's prefix, so the two children
      /// are resolved the same way against the namespace manager; keep that in mind when moving
      /// either field.
      /// </summary>
      internal DigitalTwinEssState(global::System.Xml.XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ChargingState = xmlElement.GetChargingStateFromElement("chargingState", defaultPrefix: defaultPrefix, nsmgr);
            SoC = xmlElement.TryGetDoubleFromElement("soC", defaultPrefix: defaultPrefix, nsmgr);
        }
      /// <summary>
      /// Writes the two properties with no start or end object, so the caller must already be
      /// inside a JSON object, because Utf8JsonWriter accepts named properties only there.
      /// </summary>
      public void ToJson(Utf8JsonWriter writer)
      {
      writer.WriteStringEnum("chargingState", ChargingState);
      writer.SafeWriteDouble("soC", SoC);
      }
  #pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

      /// <summary>
      /// Order matters because XmlWriter accepts attributes only after a start element and before
      /// any child content. A null prefix lets the writer find or declare a binding for the 2030.5
      /// namespace itself.
      /// </summary>
      public async global::System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "DigitalTwinEssState", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Returns an already completed ValueTask because this type has no XML attributes, which
        /// keeps ToXmlAsync's start, attributes, elements, end sequence intact.
        /// </summary>
        public global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }
        /// <summary>
        /// Writes chargingState, then soC, with no wrapping element, so it can also write into an
        /// element that the caller has opened.
        /// </summary>
        public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringEnumToElementAsync("chargingState", default, default, ChargingState).ConfigureAwait(false);
            await writer.SafeWriteDoubleToElementAsync("soC", default, default, SoC).ConfigureAwait(false);
        }

    /// <summary>
    /// Gets the charging state of the ESS.
    /// </summary>
    ///<seealso cref="global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState"/>
    [JsonPropertyNameAttribute("chargingState")]
    [System.Xml.Serialization.XmlElement("chargingState")]
    public global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState ChargingState
    {
      get => _chargingState;
      // The accessor is init-only, so after construction the value can change only through a with
      // expression, which runs the copy constructor and then this accessor.
      init => _chargingState = value;
    }
    /// <summary>
    /// Gets the state of charge of the ESS.
    /// </summary>
    [JsonPropertyNameAttribute("soC")]
    [System.Xml.Serialization.XmlElement("soC")]
    public global::System.Nullable<global::System.Double> SoC
    {
      get => _soC;
      init => _soC = value;
    }
  
  /// <summary>
  /// Produces text such as "DigitalTwinEssState { ChargingState = {enum name}, SoC = 0.5 }".
  /// PrintMembers always returns true, so the space before the brace is always added. A null SoC
  /// prints as an empty string, giving "SoC =  }", and doubles are formatted with the current
  /// culture.
  /// </summary>
  public override string ToString() // PrintMembers
  {
      global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
    builder.Append("DigitalTwinEssState");
    builder.Append(" { ");
    if (PrintMembers(builder))
        builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
  }
  private bool PrintMembers(global::System.Text.StringBuilder builder)
  {
    // Throws InsufficientExecutionStackException when the stack is nearly used up, so deep nesting
    // fails with that exception instead of a stack overflow.
    global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("ChargingState = ");
    builder.Append(ChargingState.ToString());
    builder.Append(", SoC = ");
    builder.Append(SoC.ToString());
    return true;
  }
  public override int GetHashCode()
  {
    // Uses the same fields and default comparers as Equals, so records that compare equal always
    // get equal hashes, and a null SoC adds 0. Any change to the compared fields must be made here
    // too.
    return ((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState>.Default.GetHashCode(_chargingState)) * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::System.Nullable<global::System.Double>>.Default.GetHashCode(_soC));
  }
  public bool Equals(DigitalTwinEssState? other)
  {
    // Checks reference identity first, then the runtime type, then each field. The double comparer
    // uses Double.Equals, so two records whose SoC is NaN are equal even though NaN == NaN is
    // false.
    return (object)this == other || ((object?)other != null && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<global::Torrinix.Actors.Devices.Selmelix.Components.ChargingState>.Default.Equals(_chargingState, other._chargingState) && global::System.Collections.Generic.EqualityComparer<global::System.Nullable<global::System.Double>>.Default.Equals(_soC, other._soC));
  }
  /// <summary>
  /// Used by with expressions. It copies the fields directly and skips the init accessors before
  /// any with assignments run.
  /// </summary>
  private DigitalTwinEssState(DigitalTwinEssState original)
  {
    _chargingState = original._chargingState;
    _soC = original._soC;
  }
  }
 
  /// <summary>
  /// Each method passes the internal JSON constructor to a Torrinix.Text.Json helper as the factory
  /// for the object or for each array item, so all JSON parsing of this type ends in that
  /// constructor.
  /// </summary>
  public static class DigitalTwinEssStateJsonSerializer 
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState GetDigitalTwinEssState(this JsonElement element)
              => new(element);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState GetDigitalTwinEssState(this JsonElement element, string propertyName)
              => element.GetObject(propertyName, element => new DigitalTwinEssState(element));
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState? TryGetDigitalTwinEssState(this JsonElement element, string propertyName)
              => element.TryGetObject(propertyName, element => new DigitalTwinEssState(element));
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DigitalTwinEssState> GetDigitalTwinEssStateArray(this JsonElement element)
              => element.GetObjectArray(element => new DigitalTwinEssState(element));
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DigitalTwinEssState> GetDigitalTwinEssStateArray(this JsonElement element, string propertyName)
              => element.GetObjectArray(propertyName, element => new DigitalTwinEssState(element));
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DigitalTwinEssState> TryGetDigitalTwinEssStateArray(this JsonElement element, string propertyName)
              => element.TryGetObjectArray(propertyName, element => new DigitalTwinEssState(element));
    }
  
  /// <summary>
  /// Each method uses the prefix "ns" when the caller gives none. Only when no namespace manager is
  /// given does it build one from the element for "ns" and the 2030.5 namespace. The two defaults
  /// are independent, so a caller who passes only a prefix other than "ns" still gets a manager
  /// built for "ns".
  /// </summary>
  public static class DigitalTwinEssStateXmlSerializer 
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState GetDigitalTwinEssStateFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
              => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState GetDigitalTwinEssStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
              => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinEssStateFromElement);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinEssState? TryGetDigitalTwinEssStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
              => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinEssStateFromElement);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DigitalTwinEssState> GetDigitalTwinEssStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
              => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinEssStateFromElement);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DigitalTwinEssState> TryGetDigitalTwinEssStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
              => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinEssStateFromElement);
    }
