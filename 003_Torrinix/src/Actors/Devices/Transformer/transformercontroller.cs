/*
 * Describes a controller device as an immutable edge-device record that adds one configuration
 * object to its base fields. Its only constructors are the internal JSON one and the private copy
 * one. So instances here come from JSON through TransformerJsonSerializer.GetTransformerController
 * or from with expressions, and ToJson writes the configuration back under the name it was read
 * from.
 */
using Torrinix.Actors.Configuration;
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Transformer
{
 /// <summary>
 /// Controller device that manages a transformer and its configuration.
 /// </summary>
#line 29 "Configuration\HPWH.tx"
 public sealed record TransformerController : EdgeDeviceController, ITransformer
#line default
 {
  internal TransformerController(JsonElement json)
   : base(json)
  {
#line 33 "Configuration\HPWH.tx"
   // The general component-configuration reader is used, and the property is typed as the
   // interface, so the value is not restricted to TransformerConfiguration.
   Configuration = json.TryGetComponentConfiguration("configuration");
#line default
  }
  public override void ToJson(Utf8JsonWriter
   writer)
  {
   base.ToJson(writer);
   writer.SafeWriteObject("configuration", Configuration);
  }
  /// <summary>
  /// The "pk" name carries a fixed path string, identical for every instance.
  /// </summary>
  [JsonPropertyNameAttribute("pk")]
  [XmlElement("pk")]
  public override string Type => "Actors/Devices/Transformer/Transformer";
  [JsonPropertyNameAttribute("configuration")]
  [XmlElement("configuration")]
#line 33 "Configuration\HPWH.tx"
  public Torrinix.Actors.Configuration.IComponentConfiguration Configuration
#line default
  {
   get;
   init;
  }
  #region Records
  public override string ToString()
  {
   var builder = new StringBuilder();
   builder.Append("TransformerController");
   builder.Append(" { ");
   if (PrintMembers(builder))
   {
    builder.Append(' ');
   }
   builder.Append('}');
   return builder.ToString();
  }
  protected override bool PrintMembers(StringBuilder
   builder)
  {
   // The comma appears only if the base printed members; the configuration is printed with its own
   // ToString.
   if (base.PrintMembers(builder))
   {
    builder.Append(", ");
   }
   builder.Append(nameof(Configuration));
   builder.Append(" = ");
   builder.Append(Configuration);
   return true;
  }
  public override int GetHashCode()
#pragma warning disable CS9193
   => base.GetHashCode() * -1521134295 + EqualityComparer<Torrinix.Actors.Configuration.IComponentConfiguration>.Default.GetHashCode(Configuration!);
#pragma warning restore CS9193
  /// <summary>
  /// The configuration objects are compared with their own equality, which for record
  /// configurations means by value, not by reference.
  /// </summary>
  public bool Equals(TransformerController
   other) => ReferenceEquals(this

    , other) || base.Equals(other) && EqualityComparer<Torrinix.Actors.Configuration.IComponentConfiguration>.Default.Equals(Configuration

    , other.Configuration
);
  protected override System.Type EqualityContract => typeof(TransformerController);
  /// <summary>
  /// Assigning the reference means a copy made with a with expression shares the same configuration
  /// object.
  /// </summary>
  private TransformerController(TransformerController original) : base(original)
  {
#line 33 "Configuration\HPWH.tx"
   Configuration = original.Configuration;
#line default
  }
  #endregion
 };
}
#pragma warning restore
