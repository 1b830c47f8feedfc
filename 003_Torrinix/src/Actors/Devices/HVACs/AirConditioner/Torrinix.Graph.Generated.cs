/*
 * Reads and writes air conditioner definitions, air conditioners, homes and home controllers as
 * immutable records in JSON and XML. Static extension classes turn a JsonElement or XmlElement
 * into a record in one of two ways: directly through an internal constructor, or through shared
 * helpers that find a named property or child and take the direct reader as a delegate. On the XML
 * side, a missing prefix becomes "ns", and a missing namespace manager is built for the
 * urn:ieee:std:2030.5:ns namespace. Each record writes itself back with ToJson and, where defined,
 * ToXmlAsync, calling the base writer before adding its own members. ToString, PrintMembers and
 * GetHashCode follow the same base-first pattern.
 */
#pragma warning disable SA1633
#nullable enable
#pragma warning restore SA1633

namespace Torrinix.Actors.Devices.HVACs.AirConditioner
{
    /// <summary>
    /// JSON readers for AirConditionerDefinition. Every overload routes element conversion through
    /// the single-argument GetAirConditionerDefinition, so the definition is built from JSON in one
    /// place only.
    /// </summary>
    public static class AirConditionerDefinitionJsonSerializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition GetAirConditionerDefinition(this global::System.Text.Json.JsonElement element)
        {
            // The internal constructor does the parsing. The property and array overloads below
            // pass this method as their delegate, so changing it changes them all.
            return new AirConditionerDefinition(element);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition GetAirConditionerDefinition(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The helper looks up propertyName on element and hands the value it finds to
            // GetAirConditionerDefinition.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, GetAirConditionerDefinition);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition? TryGetAirConditionerDefinition(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Same lookup as the Get overload, but the return type is nullable, so callers must
            // handle a null definition.
            return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, GetAirConditionerDefinition);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditionerDefinition> GetAirConditionerDefinitionArray(this global::System.Text.Json.JsonElement element)
        {
            // With no propertyName, element itself is treated as the array, and each item is
            // converted by the delegate into a read-only list.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, GetAirConditionerDefinition);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditionerDefinition> GetAirConditionerDefinitionArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Reads the array held under propertyName instead of using element itself.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, GetAirConditionerDefinition);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditionerDefinition>? TryGetAirConditionerDefinitionArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Nullable-list counterpart of the array overload above; the per-item delegate is the
            // same.
            return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, GetAirConditionerDefinition);
        }
    }
}

namespace Torrinix.Actors.Devices.HVACs.AirConditioner
{
    /// <summary>
    /// XML readers for AirConditionerDefinition. Each one resolves the prefix and the namespace
    /// manager before any reading starts.
    /// </summary>
    public static class AirConditionerDefinitionXmlSerializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition GetAirConditionerDefinitionFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The defaults work as follows. Calling with only xmlElement gives the prefix "ns" and
            // a fresh manager from DefaultNamespaceManager(xmlElement, "ns",
            // "urn:ieee:std:2030.5:ns"), so the constructor always receives a non-null prefix and
            // manager.
            return new AirConditionerDefinition(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition GetAirConditionerDefinitionFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The defaults are applied here, before the helper is called, so it receives a
            // resolved prefix and manager along with the element reader delegate.
            return global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<AirConditionerDefinition>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerDefinitionFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditionerDefinition? TryGetAirConditionerDefinitionFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable result; the defaults are resolved exactly as in the Get overload.
            return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<AirConditionerDefinition>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerDefinitionFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditionerDefinition> GetAirConditionerDefinitionArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // List form. Every item found under propertyName goes through
            // GetAirConditionerDefinitionFromElement.
            return global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<AirConditionerDefinition>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerDefinitionFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditionerDefinition>? TryGetAirConditionerDefinitionArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable-list form; the prefix and manager defaults match the other overloads.
            return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<AirConditionerDefinition>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerDefinitionFromElement);
        }
    }
}

namespace Torrinix.Actors.Devices.Home
{
    /// <summary>
    /// A device record that adds an optional Configuration to EdgeDevice. It is mapped to the XML
    /// type "Home" in the urn:ieee:std:2030.5:ns namespace.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Home")]
    public sealed record Home
        : EdgeDevice, IHome, IEdgeDevice
    {
        /// <summary>
        /// Uses the name "configuration" in both JSON and XML. Because it is init-only, it can be
        /// set only during construction or in a with-expression.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("configuration")]
        [global::System.Xml.Serialization.XmlElement("configuration")]
        public global::Torrinix.Actors.Configuration.IComponentConfiguration? Configuration
        {
            get;
            init;
        }

        /// <summary>
        /// Returns typeof(Home), so record equality never treats a Home as equal to a base-type
        /// instance that holds the same values.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(Home);

        /// <summary>
        /// A fixed string mapped to "pk". HomeController returns the same value, so this string
        /// alone does not tell the two types apart.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("pk")]
        [global::System.Xml.Serialization.XmlElement("pk")]
        public override string Type => "Actors/Devices/Home/Home";

        /// <summary>
        /// Forwards every inherited field to EdgeDevice. Only configuration is kept here, and all
        /// optional parameters default to null.
        /// </summary>
        public Home(
            global::System.Guid id,
            string name,
            global::System.Guid ownerId,
            global::Torrinix.Actors.Configuration.IComponentConfiguration? configuration = null,
            string? description = null,
            global::System.Collections.Generic.IEnumerable<string>? hashTags = null,
            bool? isRemoved = default,
            global::System.DateTimeOffset? removedDate = default,
            global::Torrinix.Graph.Vertices.IRoleScopes? roleScopes = default)
            : base(
                id,
                name,
                ownerId,
                description,
                hashTags,
                isRemoved,
                removedDate,
                roleScopes)
        {
            // A null configuration is accepted and leaves Configuration null.
            this.Configuration = configuration;
        }

        /// <summary>
        /// The base constructor reads the inherited fields from the same json element before this
        /// body runs.
        /// </summary>
        internal Home(global::System.Text.Json.JsonElement json)
            : base(json)
        {
            // Uses the Try reader, whose nullable result is assigned as-is, so the configuration
            // property is optional in JSON.
            this.Configuration = global::Torrinix.Actors.Configuration.ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
        }

        internal Home(
            global::System.Xml.XmlElement xmlElement,
            string defaultPrefix,
            global::System.Xml.XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            // The configuration child is read with an empty default prefix, not the defaultPrefix
            // passed to this constructor, but it shares the same namespace manager.
            this.Configuration = global::Torrinix.Actors.Configuration.ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement(xmlElement, "configuration", defaultPrefix: "", nsmgr);
        }

        public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
        {
            // The base writer runs first, so inherited properties come before "configuration" in
            // the output.
            base.ToJson(writer);
            // Configuration may be null here; SafeWriteObject receives it unchanged.
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "configuration", this.Configuration);
        }

        /// <summary>
        /// Writes the element as start, then attributes, then child elements, then end. Attributes
        /// must follow the start tag directly because XmlWriter accepts them only before any child
        /// content.
        /// </summary>
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
        {
            // Passing the default prefix lets the writer pick the prefix for the namespace.
            await writer.WriteStartElementAsync(prefix: default, "Home", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The base elements are written first, then configuration, with default prefix and
        /// namespace arguments.
        /// </summary>
        public override async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "configuration", default, default, this.Configuration).ConfigureAwait(false);
        }

        /// <summary>
        /// Produces text in record form, such as "Home { Name = X, Configuration = Y }".
        /// </summary>
        public override string ToString()
        {
            var sb = new global::System.Text.StringBuilder();
            sb.Append("Home");
            sb.Append(" { ");
            // Home's PrintMembers always returns true, so a space is always added before the
            // closing brace.
            if (this.PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Adds ", " only when the base printed something, which prevents a leading comma. It
        /// always returns true because Configuration is always printed; a null Configuration
        /// appends nothing after "Configuration = ".
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("Configuration = ");
            builder.Append(this.Configuration);
            return true;
        }

        /// <summary>
        /// Combines the base hash with the Configuration hash so that equal records produce equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // For example, a base hash of 1 with a null Configuration (hash 0) gives
                // -1521134295. The unchecked block lets larger products wrap around instead of
                // throwing.
                return (base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Torrinix.Actors.Configuration.IComponentConfiguration?>.Default.GetHashCode(this.Configuration);
            }
        }
    }
}

namespace Torrinix.Actors.Devices.Home
{
    /// <summary>
    /// The controller-side counterpart of Home, deriving from EdgeDeviceController. It has no
    /// XmlType, no public constructor and no XML constructor or ToXmlAsync of its own, so JSON is
    /// its only way in here.
    /// </summary>
    public sealed record HomeController
        : EdgeDeviceController, IHome
    {
        /// <summary>
        /// Same JSON and XML names as Home.Configuration; it is init-only as well.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("configuration")]
        [global::System.Xml.Serialization.XmlElement("configuration")]
        public global::Torrinix.Actors.Configuration.IComponentConfiguration? Configuration
        {
            get;
            init;
        }

        /// <summary>
        /// Makes equality specific to HomeController, even though Type matches Home.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(HomeController);

        /// <summary>
        /// Identical to Home.Type. Only EqualityContract and the CLR type separate the two records.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("pk")]
        [global::System.Xml.Serialization.XmlElement("pk")]
        public override string Type => "Actors/Devices/Home/Home";

        /// <summary>
        /// The base constructor reads the inherited controller fields before configuration is read.
        /// </summary>
        internal HomeController(global::System.Text.Json.JsonElement json)
            : base(json)
        {
            // Optional, as in Home: a nullable result from the Try reader is stored directly.
            this.Configuration = global::Torrinix.Actors.Configuration.ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
        }

        /// <summary>
        /// Same ordering as Home.ToJson: base properties first, then "configuration".
        /// </summary>
        public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "configuration", this.Configuration);
        }

        /// <summary>
        /// The output begins with "HomeController" and otherwise matches Home's format.
        /// </summary>
        public override string ToString()
        {
            var sb = new global::System.Text.StringBuilder();
            sb.Append("HomeController");
            sb.Append(" { ");
            // This is always true, because PrintMembers below always returns true.
            if (this.PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Same separator rule as Home.PrintMembers: the comma appears only after base members.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("Configuration = ");
            builder.Append(this.Configuration);
            return true;
        }

        /// <summary>
        /// Uses the same multiplier-and-add scheme as Home, so matching field values hash the same
        /// way in both types.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Wraps on overflow inside the unchecked block.
                return (base.GetHashCode() * -1521134295) + global::System.Collections.Generic.EqualityComparer<global::Torrinix.Actors.Configuration.IComponentConfiguration?>.Default.GetHashCode(this.Configuration);
            }
        }
    }
}

namespace Torrinix.Actors.Devices.HVACs.AirConditioner
{
    /// <summary>
    /// An HVAC record that adds no members of its own. Its overrides fix the type identity, the
    /// "pk" string and the XML element name "AirConditioner".
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AirConditioner")]
    public sealed record AirConditioner
        : HVAC, IAirConditioner
    {
        /// <summary>
        /// Keeps equality separate from HVAC and from any other HVAC record.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(AirConditioner);

        /// <summary>
        /// The "pk" value for this type; unlike the Home pair, it is not shared with a controller
        /// type in this file.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("pk")]
        [global::System.Xml.Serialization.XmlElement("pk")]
        public override string Type => "Actors/Devices/HVACs/AirConditioner/AirConditioner";

        /// <summary>
        /// Forwards every argument to HVAC unchanged.
        /// </summary>
        public AirConditioner(
            global::System.Guid id,
            string name,
            global::System.Guid ownerId,
            string? description = null,
            global::System.Collections.Generic.IEnumerable<string>? hashTags = null,
            bool? isRemoved = default,
            global::System.DateTimeOffset? removedDate = default,
            global::Torrinix.Graph.Vertices.IRoleScopes? roleScopes = default)
            : base(
                id,
                name,
                ownerId,
                description,
                hashTags,
                isRemoved,
                removedDate,
                roleScopes)
        {
        }

        /// <summary>
        /// The JSON constructor has no body because there are no fields of its own; HVAC reads
        /// everything.
        /// </summary>
        internal AirConditioner(global::System.Text.Json.JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// The XML constructor likewise leaves all reading to HVAC, using the resolved prefix and
        /// manager.
        /// </summary>
        internal AirConditioner(
            global::System.Xml.XmlElement xmlElement,
            string defaultPrefix,
            global::System.Xml.XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <summary>
        /// Writes only the base properties, since nothing is added at this level.
        /// </summary>
        public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// WriteXmlElementsAsync is not overridden here, so the inherited element writer fills the
        /// body.
        /// </summary>
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
        {
            // Uses the element name "AirConditioner" in the urn:ieee:std:2030.5:ns namespace, with
            // no explicit prefix.
            await writer.WriteStartElementAsync(prefix: default, "AirConditioner", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The output depends on the base PrintMembers result: false gives "AirConditioner { }",
        /// and true gives "AirConditioner { members }".
        /// </summary>
        public override string ToString()
        {
            var sb = new global::System.Text.StringBuilder();
            sb.Append("AirConditioner");
            sb.Append(" { ");
            if (this.PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Passes the base result through, which decides the trailing space in ToString.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // Returns the base hash, because there are no extra fields to mix in.
            return base.GetHashCode();
        }
    }
}

namespace Torrinix.Actors.Devices.HVACs.AirConditioner
{
    /// <summary>
    /// JSON readers for AirConditioner, plus an internal factory for AirConditionerController.
    /// </summary>
    public static class AirConditionerJsonSerializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner GetAirConditioner(this global::System.Text.Json.JsonElement element)
        {
            // The only place that builds an AirConditioner from JSON; every overload below
            // delegates here.
            return new AirConditioner(element);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner GetAirConditioner(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The helper finds propertyName and converts its value with GetAirConditioner.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, GetAirConditioner);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner? TryGetAirConditioner(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The nullable return means callers must handle the case where no air conditioner is
            // produced.
            return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, GetAirConditioner);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditioner> GetAirConditionerArray(this global::System.Text.Json.JsonElement element)
        {
            // Treats element itself as the array and converts each item.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, GetAirConditioner);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditioner> GetAirConditionerArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Reads the array found under propertyName.
            return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, GetAirConditioner);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditioner>? TryGetAirConditionerArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Nullable list; the per-item reader is the same.
            return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, GetAirConditioner);
        }

        /// <summary>
        /// Internal, so only code in this assembly can build a controller from JSON; none of the
        /// other methods here call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static global::Torrinix.Actors.Devices.HVACs.AirConditioner.AirConditionerController GetAirConditionerController(this global::System.Text.Json.JsonElement element)
        {
            // Calls the controller's JSON constructor directly.
            return new global::Torrinix.Actors.Devices.HVACs.AirConditioner.AirConditionerController(element);
        }
    }
}

namespace Torrinix.Actors.Devices.HVACs.AirConditioner
{
    /// <summary>
    /// XML readers for AirConditioner. They resolve the prefix and manager defaults the same way as
    /// the definition readers.
    /// </summary>
    public static class AirConditionerXmlSerializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner GetAirConditionerFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // A null prefix becomes "ns", and a null manager is built for that prefix and the
            // urn:ieee:std:2030.5:ns namespace before the constructor runs.
            return new AirConditioner(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner GetAirConditionerFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The resolved prefix and manager are passed along with GetAirConditionerFromElement
            // as the reader delegate.
            return global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<AirConditioner>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AirConditioner? TryGetAirConditionerFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable counterpart of the Get overload, with identical default handling.
            return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<AirConditioner>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditioner> GetAirConditionerArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Each matching child becomes an AirConditioner in the returned read-only list.
            return global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<AirConditioner>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerFromElement);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AirConditioner>? TryGetAirConditionerArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable-list form of the array reader; its defaults match the other overloads.
            return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<AirConditioner>(
                xmlElement,
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                GetAirConditionerFromElement);
        }
    }
}
