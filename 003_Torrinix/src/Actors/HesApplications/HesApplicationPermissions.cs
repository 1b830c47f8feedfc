using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// Represents the permissions requested by an HES application.
    /// </summary>
    [XmlType("HesApplicationPermissions", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record HesApplicationPermissions : IHesApplicationPermissions, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <inheritdoc cref="IHesApplicationPermissions.Scopes" />
        [JsonPropertyName("scopes")]
        [XmlElement("scopes")]
        public IReadOnlyList<string> Scopes { get; init; }

    #region Equality
        /// <inheritdoc cref="System.Object.GetHashCode"/>
        public override int GetHashCode() => this.Scopes.GetSequentalHashCode();

        /// <inheritdoc cref="System.Object.ToString"/>
        public override string ToString()
        {
            // Output has the form "HesApplicationPermissions { Scopes = ... }".
            var builder = new StringBuilder();
            builder.Append("HesApplicationPermissions");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Builds up a stringified representation of the members of the <see cref="HesApplicationPermissions" />.
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder" /> to use.</param>
        /// <returns>true if any members were printed; false if no members were printed.</returns>
        private bool PrintMembers(StringBuilder builder)
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Scopes = ");
            // The list is appended through its own ToString, not element by element, so the scope
            // values themselves do not appear in the text.
            builder.Append(this.Scopes);
            return true;
        }

        /// <inheritdoc cref="IEquatable{HesApplicationPermissions}.Equals(HesApplicationPermissions)"/>
        public bool Equals(HesApplicationPermissions? other)
        {
            // A null argument is never equal.
            if (other is not null)
            {
                var that = other as HesApplicationPermissions;

                // Scopes compare in order, so the same scopes in a different order make two
                // records unequal, which matches the ordered hash in GetHashCode.
                return that is not null && 
                    this.Scopes.AreSequenceEqual(that.Scopes);
            }

            return false;
        }

        /// <summary>
        /// The copy used by "with" expressions shares the same Scopes list instance rather than
        /// copying its elements.
        /// </summary>
        private HesApplicationPermissions(HesApplicationPermissions original) {
            this.Scopes = original.Scopes;
        }
    #endregion

        /// <summary>
        /// Kept for the record pattern even though this sealed type's Equals does not consult it.
        /// </summary>
        private Type EqualityContract
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return typeof(HesApplicationPermissions);
            }
        }

        /// <summary>
        /// Instantiate a new <see cref="HesApplicationPermissions"/>.
        /// </summary>
        /// <param name="scopes">The permissions scopes.</param>
        public HesApplicationPermissions(IEnumerable<string> scopes)
        {
            // The input is copied into an immutable array, so later changes to the caller's
            // collection do not show through Scopes, and the sequence is enumerated exactly once.
            this.Scopes = scopes.ToImmutableArray();
        }

        /// <summary>
        /// Deserialize a JSON element into a <see cref="HesApplicationPermissions"/>.
        /// </summary>
        /// <param name="json">The element to deserialize.</param>
        internal HesApplicationPermissions(JsonElement json)
        {
            // Scopes comes from the "scopes" array property of the element.
            this.Scopes = json.GetStringArray("scopes");
        }

        /// <summary>
        /// Deserialize a XmlElement into a <see cref="HesApplicationPermissions"/>.
        /// </summary>
        /// <param name="xmlElement">The element to deserialize.</param>
        /// <param name="defaultPrefix">The default prefix to use.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for resolving namespaces.</param>
        /// <exception cref="JsonException">Thrown when there is an unexpected condition when parsing the element.</exception>
        internal HesApplicationPermissions(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Scopes are read from the "scopes" elements using the caller's prefix and namespace
            // manager, with no fallback of their own.
            this.Scopes = xmlElement.GetStringArrayFromElement("scopes", defaultPrefix, nsmgr);
        }

        /// <inheritdoc cref="IGraphSerializable.ToJson" />
        public void ToJson(Utf8JsonWriter writer)
        {
            // Writes only the property inside an object the caller has already opened; it does not
            // start or end a JSON object.
            writer.WriteStringArray("scopes", this.Scopes);
        }

        /// <inheritdoc cref="IXmlSerialize.ToXmlAsync" />
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace match the XmlType attribute on this record, so the
            // written XML round-trips through the XML constructor.
            await writer.WriteStartElementAsync(null, "HesApplicationPermissions", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        /// <inheritdoc cref="IXmlSerialize.WriteXmlAttributesAsync" />
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This record has no attributes, so nothing is written between the start tag and the
            // child elements.
            return ValueTask.CompletedTask;
        }

        /// <inheritdoc cref="IXmlSerialize.WriteXmlElementsAsync" />
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Each scope is written as a child element in the namespace inherited from the
            // enclosing element, since prefix and namespace are null.
            await writer.WriteStringArrayToElementAsync("scopes", null, null, this.Scopes).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Contains extensions for serializing the <see cref="HesApplicationPermissions"/> type from a <see cref="JsonElement" />.
    /// </summary>
    public static class HesApplicationPermissionsJsonSerializer
    {
        /// <summary>
        /// Gets a <see cref="HesApplicationPermissions"/> instance from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The deserialized <see cref="HesApplicationPermissions"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationPermissions GetHesApplicationPermissions(this JsonElement element)
        {
            // Not polymorphic: permissions have no discriminator, so the element is always read as
            // this one sealed type.
            return new HesApplicationPermissions(element);
        }

        /// <summary>
        /// Gets a <see cref="HesApplicationPermissions"/>? property value from a <see cref="JsonElement" /> object.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationPermissions? GetHesApplicationPermissions(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplicationPermissions!);
        
        /// <summary>
        /// Gets a <see cref="HesApplicationPermissions"/>? property value from a <see cref="JsonElement" /> object, when it exists.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationPermissions? TryGetHesApplicationPermissions(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplicationPermissions!);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationPermissions}"/> from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The deserialized <see cref="IReadOnlyList{HesApplicationPermissions}"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationPermissions> GetHesApplicationPermissionsArray(this JsonElement element) => element.GetObjectArray(GetHesApplicationPermissions);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationPermissions}"/>? property value from a <see cref="JsonElement" /> object.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationPermissions> GetHesApplicationPermissionsArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplicationPermissions);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationPermissions}"/> property value from a <see cref="JsonElement" /> object, when it exists.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, an empty array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationPermissions> TryGetHesApplicationPermissionsArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationPermissions);
    }
}
