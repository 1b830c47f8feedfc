/*
 * Converts home definition records to and from JSON and XML. Every JSON extension method ends in
 * the record's internal JsonElement constructor. The XML extension methods first fill in a default
 * prefix of "ns" and a namespace manager for the 2030.5 namespace, then reach the internal
 * XmlElement constructor. HomeDefinition adds one Configuration property to EdgeDeviceDefinition.
 * It extends JSON writing, XML child elements, printing, hashing, equality and copying so that
 * each runs the base step first and then handles Configuration.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Home
{
   /// <summary>
   /// Each overload hands the same static factory lambda to a shared helper, so a single object is
   /// always parsed by the JsonElement constructor. The Try variants differ only in calling the
   /// TryGet helpers.
   /// </summary>
   public static class HomeDefinitionJsonSerializer
   {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition GetHomeDefinition(this JsonElement element) {
         return new HomeDefinition(element);
      }
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition GetHomeDefinition(this JsonElement element, string propertyName) {
         return element.GetObject(propertyName, static element=>element.GetHomeDefinition());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition TryGetHomeDefinition(this JsonElement element, string propertyName) {
         return element.TryGetObject(propertyName, static element => element.GetHomeDefinition());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeDefinition> GetHomeDefinitionArray(this JsonElement element) {
         return element.GetObjectArray(static element=>element.GetHomeDefinition());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeDefinition> GetHomeDefinitionArray(this JsonElement element, string propertyName) {
         return element.GetObjectArray(propertyName, static element=>element.GetHomeDefinition());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeDefinition> TryGetHomeDefinitionArray(this JsonElement element, string propertyName) {
         return element.TryGetObjectArray(propertyName, static element=>element.GetHomeDefinition());
      }
   }

   [XmlType(Namespace = "urn:ieee:std:2030.5:ns")]
   public sealed record HomeDefinition : EdgeDeviceDefinition, IHomeDefinition
   {
      /// <summary>
      /// Returning the exact runtime type lets record equality tell a HomeDefinition apart from
      /// another EdgeDeviceDefinition whose base fields match.
      /// </summary>
      protected override Type EqualityContract {
         get {
            return typeof(HomeDefinition);
         }
      }

      /// <summary>
      /// Only Configuration is stored here. Every other argument is forwarded to the base record,
      /// and leaving configuration out keeps it null.
      /// </summary>
      public HomeDefinition(string name, IComponentConfiguration? configuration = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null)
         : base(name, description, hashTags, isRemoved, removedDate)
      {
         Configuration = configuration;
      }

      /// <summary>
      /// The base constructor reads its own JSON properties first; Configuration then comes from
      /// the "configuration" property through the Try reader.
      /// </summary>
      internal HomeDefinition(JsonElement json) : base(json)
      {
         Configuration = json.TryGetComponentConfiguration("configuration");
      }

      internal HomeDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
      {
         // The configuration lookup passes an empty prefix rather than defaultPrefix, while still
         // using the caller's namespace manager.
         Configuration = ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement(xmlElement, "configuration", "", nsmgr);
      }

      public override void ToJson(Utf8JsonWriter writer)
      {
         base.ToJson(writer);
         // Written after the base properties, so configuration follows them in the JSON object.
         writer.SafeWriteObject("configuration", Configuration);
      }

      public override async ValueTask ToXmlAsync(XmlWriter writer)
      {
         // Attributes must come right after the start element and before any child element, which
         // is why attributes are written before the child elements.
         await writer.WriteStartElementAsync(null, "HomeDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
         await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

         await WriteXmlElementsAsync(writer).ConfigureAwait(false);
         await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
      {
         // Base child elements come first, so the configuration element is always the last child.
         await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
         await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
      }

      [JsonPropertyName("configuration")]
      [XmlElement("configuration")]
      public IComponentConfiguration? Configuration { get; init; }

      /// <summary>
      /// Produces record-style text such as "HomeDefinition { &lt;base members&gt;, Configuration =
      /// &lt;value&gt; }". PrintMembers here always returns true, so the space before the closing
      /// brace is always added.
      /// </summary>
      public override string ToString()
      {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("HomeDefinition");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
          stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
      }

      /// <summary>
      /// A comma is added only when the base printed something. Configuration is always printed,
      /// and a null value appends nothing after "Configuration = ".
      /// </summary>
      protected override bool PrintMembers(StringBuilder builder)
      {
        if (base.PrintMembers(builder))
        {
          builder.Append(", ");
        }
        builder.Append("Configuration = ");
        builder.Append(Configuration);
        return true;
      }

      public override int GetHashCode()
      {
        // Combines hashes as base * -1521134295 + configuration hash. A null configuration
        // contributes 0 through the default comparer, so records that are equal under Equals get
        // the same hash.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration>.Default.GetHashCode(Configuration);
      }

      public bool Equals(HomeDefinition? other)
      {
        // The reference check short-circuits identical instances; otherwise Configuration is
        // compared only after the base comparison succeeds.
        return (object) this == (object) other || base.Equals((EdgeDeviceDefinition) other) && EqualityComparer<IComponentConfiguration>.Default.Equals(Configuration, other.Configuration);
      }

      /// <summary>
      /// This is the copy constructor behind with expressions; the copy shares the original's
      /// configuration object.
      /// </summary>
      private HomeDefinition(HomeDefinition original) : base((EdgeDeviceDefinition) original)
      {
         Configuration = original.Configuration;
      }
   }

   public static class HomeDefinitionXmlSerializer
   {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition GetHomeDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
      {
         // With no prefix or manager given, the prefix becomes "ns" and a manager mapping "ns" to
         // the 2030.5 namespace is built from the element. The overloads below apply the same
         // defaults.
         return new HomeDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition GetHomeDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
      {
         // Finds the child named propertyName and builds it with the overload above, passing the
         // resolved prefix and manager through the lambda.
         return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, prefix, nsmgr)=>xmlElement.GetHomeDefinitionFromElement(prefix, nsmgr));
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeDefinition? TryGetHomeDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
      {
         return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, prefix, nsmgr)=>xmlElement.GetHomeDefinitionFromElement(prefix, nsmgr));
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeDefinition> GetHomeDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
      {
         return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, prefix, nsmgr)=>xmlElement.GetHomeDefinitionFromElement(prefix, nsmgr));
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeDefinition> TryGetHomeDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
      {
         return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, prefix, nsmgr)=>xmlElement.GetHomeDefinitionFromElement(prefix, nsmgr));
      }
   }
}
