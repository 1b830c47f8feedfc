/*
 * Models a signing authority as an immutable record on VirtualActor, adding one optional
 * Designation string and a fixed Type value, and moves it between objects, JSON and XML. Values
 * come in through the public constructor or the internal JSON and XML constructors; each lets the
 * base read the shared members and then reads "designation". Output runs the other way, with the
 * base writing first and Designation appended last. Two static extension classes wrap the internal
 * constructors to read one item, an optional item or an array from a JSON or XML parent, and the
 * XML helpers supply the "ns" prefix and 2030.5 namespace when none are given.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities
{
    [XmlType("SigningAuthority", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SigningAuthority : VirtualActor, ISigningAuthority
    {
        /// <summary>
        /// Designation is not a base parameter, so it is set here after the base constructor has
        /// run; every other argument, including the optional role scopes, goes to VirtualActor.
        /// </summary>
        public SigningAuthority
        (
            Guid id,
            string name,
            Guid ownerId,
            string? description = null,
            string? designation = null,
            IEnumerable<string>? hashTags = null,
            bool? isRemoved = null,
            DateTimeOffset? removedDate = null,
            IRoleScopes? roleScopes = null
        ) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
        {
            Designation = designation;
        }

        internal SigningAuthority(JsonElement json) : base(json)
        {
            // Runs after base parsing, and the key matches both the JsonPropertyName on
            // Designation and the name ToJson writes, so a JSON round trip keeps the value.
            Designation = json.TryGetString("designation");
        }

        internal SigningAuthority(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            // Uses the same prefix and namespace manager the base was given, so the lookup
            // resolves "designation" in the caller's namespace mapping.
            Designation = xmlElement.TryGetStringFromElement("designation", defaultPrefix, nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // Designation goes after every base property, so it is the last member written.
            base.ToJson(writer);
            writer.SafeWriteString
            (
                "designation", Designation
            );
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element is always named after this type and placed in the 2030.5 namespace;
            // attributes come before child elements because XmlWriter takes attributes only while
            // the start tag is open.
            await writer.WriteStartElementAsync(null, nameof(SigningAuthority), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Base elements are written first, so designation is the last child element, matching
            // the JSON order.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync
            (
                "designation", null, null, Designation
            ).ConfigureAwait(false);
        }

#region Vertex Implementation

        /// <summary>
        /// A fixed value per type exposed under the "pk" name, so every SigningAuthority carries
        /// the same string here regardless of its data.
        /// </summary>
        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/SigningAuthorities/SigningAuthority";

#endregion
        
#region Properties

        [JsonPropertyName("designation")]
        [XmlElement("designation")]
        public string? Designation { get; init; }

#endregion
    
#region System.Object overrides

        /// <summary>
        /// Because PrintMembers here always returns true, the space before the closing brace is
        /// always added, giving "SigningAuthority { ..., Designation = x }".
        /// </summary>
        public override string ToString()
        {
            const string typeName = nameof(SigningAuthority);
            StringBuilder Printer = new();
            Printer.Append(typeName);
            Printer.Append(" { ");
            bool wrote = PrintMembers(Printer);
            if ( wrote ) Printer.Append(' ');
            Printer.Append('}');
            return Printer.ToString();
        }

        /// <summary>
        /// The ", " separator is added only when the base printed something, so the text never
        /// starts with a comma. A null Designation prints as "Designation = " with nothing after
        /// it, since StringBuilder appends nothing for a null string.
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
        /// A null Designation contributes 0, so with a base hash of 1 the result is 1 * -1521134295
        /// + 0 = -1521134295; larger products wrap around in an unchecked context.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 +
            EqualityComparer<string?>.Default.GetHashCode(Designation);

        /// <summary>
        /// Designation is compared with string ==, which is ordinal and case-sensitive, so
        /// authorities differing only in "A" versus "a", or in null versus "", are unequal.
        /// </summary>
        public bool Equals(SigningAuthority? other) => ReferenceEquals(this, other) ||
                                                                 base.Equals(other) &&
                                                                 EqualityContract == other.EqualityContract &&
                                                                 Designation == other.Designation;

        /// <summary>
        /// Backs with-expressions: the base copies its own members and this copies Designation, so
        /// any property added to this record has to be copied here as well.
        /// </summary>
        private SigningAuthority(SigningAuthority original) : base(original)
        {
            Designation = original.Designation;
        }

#endregion

    }

    /// <summary>
    /// Turns JsonElements into SigningAuthority values from outside the assembly, where the JSON
    /// constructor itself is not accessible.
    /// </summary>
    public static class SigningAuthorityJsonSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority GetSigningAuthority(this JsonElement element) => new(element);

        /// <summary>
        /// The property-name overloads hand a static lambda to the shared GetObject helpers, so no
        /// closure is allocated per call; the Try forms return nullable results.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority GetSigningAuthority(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static e => e.GetSigningAuthority());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority? TryGetSigningAuthority(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static e => e.GetSigningAuthority());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetSigningAuthority());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static e => e.GetSigningAuthority());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static e => e.GetSigningAuthority());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static SigningAuthorityController GetSigningAuthorityController(this JsonElement element) => new(element);


    }

    public static class SigningAuthorityXmlSerializer
    {
        /// <summary>
        /// Used when a caller passes no prefix or namespace manager. The fallback manager maps only
        /// the "ns" prefix, whatever defaultPrefix was passed.
        /// </summary>
        private const string DefaultNamespacePrefix = "ns";
        private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority GetSigningAuthorityFromElement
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
        /// The single-element reader is reused as the converter, so an item found under
        /// propertyName is built the same way as a top-level element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority GetSigningAuthorityFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SigningAuthority? TryGetSigningAuthorityFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultNamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultNamespacePrefix, DefaultNamespace), GetSigningAuthorityFromElement);

    }
}
