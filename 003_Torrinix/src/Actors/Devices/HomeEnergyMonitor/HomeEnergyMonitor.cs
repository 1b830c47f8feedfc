/*
 * Converts home energy monitor records, and a controller form of them, to and from JSON and XML.
 * HomeEnergyMonitor builds on EdgeDevice and HomeEnergyMonitorController builds on
 * EdgeDeviceController. Each adds one Configuration property and a fixed Type string under the
 * "pk" key, and extends the base JSON writing, printing, hashing, equality and copying to cover
 * Configuration. The JSON extension methods route every read through the records' internal
 * JsonElement constructors. Only HomeEnergyMonitor reads and writes XML here; the controller is
 * built from JSON alone through an internal factory.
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

namespace Torrinix.Actors.Devices.HomeEnergyMonitor
{
   /// <summary>
   /// Every public overload hands the same static factory to a shared helper, so a single object is
   /// always parsed by the HomeEnergyMonitor JsonElement constructor.
   /// </summary>
   public static class HomeEnergyMonitorJsonSerializer
   {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeEnergyMonitor GetHomeEnergyMonitor(this JsonElement element) {
         return new HomeEnergyMonitor(element);
      }
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeEnergyMonitor GetHomeEnergyMonitor(this JsonElement element, string propertyName) {
         return element.GetObject(propertyName, static element=>element.GetHomeEnergyMonitor());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static HomeEnergyMonitor TryGetHomeEnergyMonitor(this JsonElement element, string propertyName) {
         return element.TryGetObject(propertyName, static element => element.GetHomeEnergyMonitor());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArray(this JsonElement element) {
         return element.GetObjectArray(static element=>element.GetHomeEnergyMonitor());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArray(this JsonElement element, string propertyName) {
         return element.GetObjectArray(propertyName, static element=>element.GetHomeEnergyMonitor());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<HomeEnergyMonitor> TryGetHomeEnergyMonitorArray(this JsonElement element, string propertyName) {
         return element.TryGetObjectArray(propertyName, static element=>element.GetHomeEnergyMonitor());
      }

      /// <summary>
      /// This is internal and has no property-name or array variants; the controller is created
      /// straight from an element already in hand.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal static HomeEnergyMonitorController GetHomeEnergyMonitorController(this JsonElement element) {
         return new HomeEnergyMonitorController(element);
      }
   }

   [XmlType(Namespace = "urn:ieee:std:2030.5:ns")]
   public sealed record HomeEnergyMonitor : EdgeDevice, IHomeEnergyMonitor
   {
      /// <summary>
      /// Returning the exact runtime type keeps equality from treating this record as equal to
      /// another EdgeDevice whose base fields match.
      /// </summary>
      protected override Type EqualityContract {
         get {
            return typeof(HomeEnergyMonitor);
         }
      }

      /// <summary>
      /// Identity, owner, descriptive fields and role scopes go to the base record. Only
      /// Configuration is stored here, and it stays null when omitted.
      /// </summary>
      public HomeEnergyMonitor(Guid id, string name, Guid ownerId, IComponentConfiguration? configuration = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes? roleScopes = null)
         : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
      {
         Configuration = configuration;
      }

      internal HomeEnergyMonitor(JsonElement json) : base(json)
      {
         // Runs after the base has read its properties; configuration is read through the Try
         // reader from the "configuration" property.
         Configuration = json.TryGetComponentConfiguration("configuration");
      }

      internal HomeEnergyMonitor(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
      {
         // Passes an empty prefix rather than defaultPrefix for the configuration lookup, along
         // with the caller's namespace manager.
         Configuration = ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement(xmlElement, "configuration", "", nsmgr);
      }

      public override void ToJson(Utf8JsonWriter writer)
      {
         base.ToJson(writer);
         writer.SafeWriteObject("configuration", Configuration);
      }

      public override async ValueTask ToXmlAsync(XmlWriter writer)
      {
         // Attributes have to follow the start element before any child content, so they are
         // written before the child elements.
         await writer.WriteStartElementAsync(null, "HomeEnergyMonitor", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
         await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

         await WriteXmlElementsAsync(writer).ConfigureAwait(false);
         await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
      {
         // Base children are written first, leaving configuration as the last child element.
         await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
         await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
      }

      /// <summary>
      /// The value is a fixed path string. The interpolated literal has no holes, so every instance
      /// reports the same Type.
      /// </summary>
      [JsonPropertyName("pk")]
      [XmlElement("pk")]
      public override string Type => $"Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor";

      [JsonPropertyName("configuration")]
      [XmlElement("configuration")]
      public IComponentConfiguration? Configuration { get; init; }

      /// <summary>
      /// Gives "HomeEnergyMonitor { &lt;base members&gt;, Configuration = &lt;value&gt; }".
      /// PrintMembers always returns true here, so the trailing space is always added.
      /// </summary>
      public override string ToString()
      {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("HomeEnergyMonitor");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
          stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
      }

      /// <summary>
      /// Adds a comma only when the base wrote members. A null Configuration prints as
      /// "Configuration = " with nothing after it.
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
        // Mixes the base hash with the configuration hash as base * -1521134295 + configuration
        // hash; a null configuration adds 0.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration>.Default.GetHashCode(Configuration);
      }

      public bool Equals(HomeEnergyMonitor? other)
      {
        // Identical references are equal at once; otherwise Configuration is compared only when
        // the EdgeDevice comparison holds.
        return (object) this == (object) other || base.Equals((EdgeDevice) other) && EqualityComparer<IComponentConfiguration>.Default.Equals(Configuration, other.Configuration);
      }

      /// <summary>
      /// Used by with expressions; the copy points at the same configuration object as the
      /// original.
      /// </summary>
      private HomeEnergyMonitor(HomeEnergyMonitor original) : base((EdgeDevice) original)
      {
         Configuration = original.Configuration;
      }
   }


    /// <summary>
    /// Controller counterpart of HomeEnergyMonitor built on EdgeDeviceController, with the same
    /// Configuration member. It has only a JSON constructor and a JSON writer, and no public
    /// constructor.
    /// </summary>
    public sealed record HomeEnergyMonitorController : EdgeDeviceController, IHomeEnergyMonitor
    {
        protected override Type EqualityContract {
            get {
                return typeof(HomeEnergyMonitorController);
            }
        }

        internal HomeEnergyMonitorController(JsonElement json) : base(json)
        {
          // The base reads its own properties first; configuration is then taken from the optional
          // "configuration" property.
          Configuration = json.TryGetComponentConfiguration("configuration");
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
          base.ToJson(writer);
          // Configuration follows the base properties in the written JSON.
          writer.SafeWriteObject("configuration", Configuration);
        }

        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => $"Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor";

        [JsonPropertyName("configuration")]
        [XmlElement("configuration")]
        public IComponentConfiguration? Configuration { get; init; }

        /// <summary>
        /// Same layout as the HomeEnergyMonitor text, but headed "HomeEnergyMonitorController".
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder();
          stringBuilder.Append("HomeEnergyMonitorController");
          stringBuilder.Append(" { ");
          if (PrintMembers(stringBuilder))
          {
            stringBuilder.Append(' ');
          }
          stringBuilder.Append('}');
          return stringBuilder.ToString();
        }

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
          // Same hash formula as HomeEnergyMonitor, applied on top of the EdgeDeviceController
          // hash.
          return base.GetHashCode() * -1521134295 + EqualityComparer<IComponentConfiguration>.Default.GetHashCode(Configuration);
        }

        public bool Equals(HomeEnergyMonitorController? other)
        {
          // Configuration is compared only after the EdgeDeviceController comparison succeeds.
          return (object) this == (object) other || base.Equals((EdgeDeviceController) other) && EqualityComparer<IComponentConfiguration>.Default.Equals(Configuration, other.Configuration);
        }

        private HomeEnergyMonitorController(HomeEnergyMonitorController original) : base((EdgeDeviceController) original)
        {
          // The copy made for with expressions shares the original's configuration object.
          Configuration = original.Configuration;
        }
    }
}
