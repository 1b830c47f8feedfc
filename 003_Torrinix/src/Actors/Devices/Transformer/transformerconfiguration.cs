/*
 * Holds a transformer's installation settings as an immutable record that adds two nullable flags,
 * AC1 and AC2 installed, to the shared component configuration. Instances come from the public
 * constructor, a JSON element or an XML element, and write back to JSON or to XML in the 2030.5
 * namespace under the same ac1_installed and ac2_installed names. Every reader, writer, equality
 * check and copy handles the base record first and then the two flags.
 */
using Torrinix.Actors.Configuration;
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Transformer
{
 /// <summary>
 /// Describes the installation and functional configuration of a transformer.
 /// </summary>
 [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TransformerConfiguration")]
#line 37 "Configuration\HPWH.tx"
 public sealed record TransformerConfiguration : ComponentConfiguration, ITransformerConfiguration
#line default
 {
  /// <summary>
  /// Creates a new instance of the <see cref="TransformerConfiguration"/> record class.
  /// </summary>
#line 48 "Configuration\HPWH.tx"
  public TransformerConfiguration(Guid id, bool isInstalled, bool?
   isAC1Installed = null, bool?
   isAC2Installed = null, bool?
   isRemoved = null, bool?
   isSynced = null)
    :
    base(id, isInstalled, isRemoved, isSynced)
  {
#line default
   // The flags stay nullable, so "not stated" (null) remains distinct from false.
   IsAC1Installed = isAC1Installed;
#line 38 "Configuration\HPWH.tx"
   IsAC2Installed = isAC2Installed;
#line default
  }
  internal TransformerConfiguration(JsonElement json)
   : base(json)
  {
#line 40 "Configuration\HPWH.tx"
   // These are the same names ToJson writes below, so JSON written by this record reads back into
   // equal flag values.
   IsAC1Installed = json.TryGetBoolean("ac1_installed");
#line 41 "Configuration\HPWH.tx"
   IsAC2Installed = json.TryGetBoolean("ac2_installed");
#line default
  }
  internal TransformerConfiguration(XmlElement
   xmlElement,
   string
   defaultPrefix,
   XmlNamespaceManager
   nsmgr)
   : base(xmlElement, defaultPrefix, nsmgr)
  {
#line 40 "Configuration\HPWH.tx"
   // The flag is looked up as a child element through defaultPrefix and nsmgr; the XML serializer
   // supplies ns and a matching manager when its callers omit them.
   IsAC1Installed = xmlElement.TryGetBooleanFromElement("ac1_installed", defaultPrefix, nsmgr);
#line 41 "Configuration\HPWH.tx"
   IsAC2Installed = xmlElement.TryGetBooleanFromElement("ac2_installed", defaultPrefix, nsmgr);
#line default
  }
  public override void ToJson(Utf8JsonWriter
   writer)
  {
   base.ToJson(writer);
   writer.SafeWriteBoolean("ac1_installed", IsAC1Installed);
   writer.SafeWriteBoolean("ac2_installed", IsAC2Installed);
  }
  public override async ValueTask ToXmlAsync(XmlWriter
   writer)
  {
   // The calls must run in this order: an XmlWriter does not accept attributes once child content
   // has been written.
   await writer.WriteStartElementAsync(null, "TransformerConfiguration",
    "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
   await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
   await WriteXmlElementsAsync(writer).ConfigureAwait(false);
   await writer.WriteEndElementAsync().ConfigureAwait(false);
  }
  public override async ValueTask WriteXmlElementsAsync(XmlWriter
   writer)
  {
   // Base elements are written before the flags, so ac1_installed and ac2_installed always close
   // the element's content.
   await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
   await writer.SafeWriteBooleanToElementAsync("ac1_installed", null, null, IsAC1Installed).ConfigureAwait(false);
   await writer.SafeWriteBooleanToElementAsync("ac2_installed", null, null, IsAC2Installed).ConfigureAwait(false);
  }
  [JsonPropertyNameAttribute("ac1_installed")]
  [XmlElement("ac1_installed")]
#line 39 "Configuration\HPWH.tx"
  public bool? IsAC1Installed { get; init; }
#line default
  [JsonPropertyNameAttribute("ac2_installed")]
  [XmlElement("ac2_installed")]
#line 39 "Configuration\HPWH.tx"
  public bool? IsAC2Installed { get; init; }
#line default
  /// <summary>
  /// The value is fixed, so every instance reports Transformer and no reader or constructor sets
  /// it.
  /// </summary>
  [JsonPropertyNameAttribute("type")]
  [XmlElement("type")]
  public override ConfigurableComponentType Type => ConfigurableComponentType.Transformer;
  #region Records
  public override string ToString()
  {
   var builder = new StringBuilder();
   builder.Append("TransformerConfiguration");
   builder.Append(" { ");
   // PrintMembers here always returns true, so a space always comes before the brace. With flags
   // true and null the output ends in "IsAC1Installed = True, IsAC2Installed =  }", because a null
   // flag prints as nothing.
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
   if (base.PrintMembers(builder))
   {
    builder.Append(", ");
   }
   builder.Append(nameof(IsAC1Installed));
   builder.Append(" = ");
   builder.Append(IsAC1Installed);
   builder.Append(", ");
   builder.Append(nameof(IsAC2Installed));
   builder.Append(" = ");
   builder.Append(IsAC2Installed);
   return true;
  }
  /// <summary>
  /// Folds the base hash and each flag's hash in by multiply-and-add; the default comparer hashes a
  /// null flag to 0.
  /// </summary>
  public override int GetHashCode()
#pragma warning disable CS9193
   => (base.GetHashCode() * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(IsAC1Installed!)) * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(IsAC2Installed!);
#pragma warning restore CS9193
  /// <summary>
  /// The base check also compares EqualityContract, so only two TransformerConfiguration instances
  /// with matching base fields and matching flags are equal, and null equals only null.
  /// </summary>
  public bool Equals(TransformerConfiguration
   other) => ReferenceEquals(this

    , other) || base.Equals(other) && EqualityComparer<bool?>.Default.Equals(IsAC1Installed

    , other.IsAC1Installed
) && EqualityComparer<bool?>.Default.Equals(IsAC2Installed

    , other.IsAC2Installed
);
  protected override System.Type EqualityContract => typeof(TransformerConfiguration);
  /// <summary>
  /// This is the copy that with expressions use; the configuration is copied from the base first,
  /// then both flags, before any init overrides apply.
  /// </summary>
  private TransformerConfiguration(TransformerConfiguration original) : base(original)
  {
#line default
   IsAC1Installed = original.IsAC1Installed;
#line 38 "Configuration\HPWH.tx"
   IsAC2Installed = original.IsAC2Installed;
#line default
  }
  #endregion
 };
}
#pragma warning restore
