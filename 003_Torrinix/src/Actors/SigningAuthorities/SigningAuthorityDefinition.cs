/*
 * Holds the data for creating a signing authority as an immutable record on
 * VirtualActorDefinition. It takes a name plus optional description, designation, hash tags and
 * removal state, but no id, owner or role scopes. Designation is the only member added here: each
 * constructor lets the base fill the shared members before setting it, and JSON and XML writing
 * append it after the base output. Companion static classes expose the internal JSON and XML
 * constructors as extension methods for single, optional and array reads, filling in the "ns"
 * prefix and 2030.5 namespace when the caller omits them.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities
{
    [XmlType("SigningAuthorityDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SigningAuthorityDefinition : VirtualActorDefinition, ISigningAuthorityDefinition
    {
        /// <summary>
        /// Designation is set after the base constructor because VirtualActorDefinition takes no
        /// such parameter.
        /// </summary>
        public SigningAuthorityDefinition
        (
            string name,
            string? description = null,
            string? designation = null,
            IEnumerable<string>? hashTags = null,
            bool? isRemoved = null,
            DateTimeOffset? removedDate = null
        ) : base(name, description, hashTags, isRemoved, removedDate)
        {
            Designation = designation;
        }

        internal SigningAuthorityDefinition(JsonElement json) : base(json)
        {
            // The key matches the JsonPropertyName on Designation and the name ToJson writes, so a
            // JSON round trip keeps the value.
            Designation = json.TryGetString("designation");
        }

        internal SigningAuthorityDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            // Looks up "designation" with the same prefix and namespace manager given to the base,
            // so it resolves against the caller's mapping.
            Designation = xmlElement.TryGetStringFromElement("designation", defaultPrefix, nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // Base members are written first, which makes designation the last member in the
            // output.
            base.ToJson(writer);
            writer.SafeWriteString
            (
                "designation", Designation
            );
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Always named after this type in the 2030.5 namespace; attributes are written before
            // children because XmlWriter takes attributes only while the start tag is open.
            await writer.WriteStartElementAsync(null, nameof(SigningAuthorityDefinition), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Base child elements come first, so designation is the final child, in the same order
            // as the JSON output.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync
            (
                "designation", null, null, Designation
            ).ConfigureAwait(false);
        }

#region Properties

        [JsonPropertyName("designation")]
        [XmlElement("designation")]
        public string? Designation { get; init; }

#endregion
    
#region System.Object overrides

        /// <summary>
        /// PrintMembers here always returns true, so the space before the closing brace is always
        /// present.
        /// </summary>
        public override string ToString()
        {
            const string typeName = nameof(SigningAuthorityDefinition);
            StringBuilder Printer = new();
            Printer.Append(typeName);
            Printer.Append(" { ");
            bool wrote = PrintMembers(Printer);
            if ( wrote ) Printer.Append(' ');
            Printer.Append('}');
            return Printer.ToString();
        }

        /// <summary>
        /// A comma is added only after base output, and a null Designation leaves nothing after " =
        /// " because StringBuilder ignores null strings.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append(nameof(Designation));
            builder.Append(" = ");
            builder.Append(Designation);

            return true;
        }

        /// <summary>
        /// Example: with a base hash of 2 and a null Designation (hash 0), 2 * -1521134295 =
        /// -3042268590, which wraps in unchecked int arithmetic to 1252698706.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 +
            EqualityComparer<string?>.Default.GetHashCode(Designation);

        /// <summary>
        /// The ordinal string == check makes two definitions with equal base members unequal when
        /// one Designation is null and the other is "".
        /// </summary>
        public bool Equals(SigningAuthorityDefinition? other) => ReferenceEquals(this, other) ||
                                                                 base.Equals(other) &&
                                                                 EqualityContract == other.EqualityContract &&
                                                                 Designation == other.Designation;

        /// <summary>
        /// Used by with-expressions; the base copies its members and this line copies Designation,
        /// so any new property needs a matching copy here.
        /// </summary>
        private SigningAuthorityDefinition(SigningAuthorityDefinition original) : base(original)
        {
            Designation = original.Designation;
        }

#endregion

    }

    /// <summary>
    /// Extension methods that build SigningAuthorityDefinition values from JSON through the
    /// internal constructor, for callers outside the assembly.
    /// </summary>
    public static class SigningAuthorityDefinitionJsonSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition GetSigningAuthorityDefinition(this JsonElement element) => new(element);

        /// <summary>
        /// Static lambdas avoid a closure allocation per call; the Try variants return nullable
        /// results instead of the non-null forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition GetSigningAuthorityDefinition(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static e => e.GetSigningAuthorityDefinition());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition? TryGetSigningAuthorityDefinition(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static e => e.GetSigningAuthorityDefinition());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthorityDefinition> GetSigningAuthorityDefinitionArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetSigningAuthorityDefinition());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthorityDefinition> GetSigningAuthorityDefinitionArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static e => e.GetSigningAuthorityDefinition());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthorityDefinition>? TryGetSigningAuthorityDefinitionArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static e => e.GetSigningAuthorityDefinition());

    }

    public static class SigningAuthorityDefinitionXmlSerializer
    {
        /// <summary>
        /// Fallback values for callers that pass no prefix or manager; the fallback manager maps
        /// only "ns", whatever defaultPrefix was supplied.
        /// </summary>
        private const string DefaultNamespacePrefix = "ns";
        private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition GetSigningAuthorityDefinitionFromElement
        (
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => new
        (
            xmlElement,
            defaultPrefix ?? DefaultNamespacePrefix,
            nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace)
        );

        /// <summary>
        /// Reuses the single-element reader as the converter, so nested definitions are built the
        /// same way as a top-level element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition GetSigningAuthorityDefinitionFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityDefinitionFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthorityDefinition? TryGetSigningAuthorityDefinitionFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityDefinitionFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthorityDefinition> GetSigningAuthorityDefinitionArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityDefinitionFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthorityDefinition>? TryGetSigningAuthorityDefinitionArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityDefinitionFromElement);

    }
}
