/*
 * Holds an installation's address as five optional strings plus an optional asset list, and
 * converts it to and from JSON and XML. The JSON and XML constructors read each field by its wire
 * name, and ToJson and WriteXmlElementsAsync write the same names back, so a key changed in one
 * place must be changed in all of them. Equality, hashing and printing are written by hand, so the
 * asset list goes through the sequence helpers rather than the record's generated member-wise
 * comparison.
 */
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

namespace Torrinix.Actors.CustomerService
{
#nullable enable
    [XmlType(TypeName = "InstallationAddress", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record InstallationAddress : IInstallationAddress, IGraphSerializable
    {
        public InstallationAddress(string? addressCity = default, string? addressCountry = default, string? addressStateProvince = default, string? addressStreet = default, string? addressZipCode = default, IEnumerable<IAsset>? asset = default)
        {
            // A null asset sequence leaves Asset null; any other sequence is copied once into an
            // immutable array, so later changes to the caller's collection do not reach this
            // record.
            this.Asset = asset?.ToImmutableArray();
            this.AddressCity = addressCity;
            this.AddressCountry = addressCountry;
            this.AddressStateProvince = addressStateProvince;
            this.AddressStreet = addressStreet;
            this.AddressZipCode = addressZipCode;
        }

        internal InstallationAddress(JsonElement json)
        {
            // The key spellings must match ToJson exactly, including the lowercase 'p' in
            // inst_addressStateprovince and the lowercase 'z' in inst_addressZipcode, which differ
            // from the property names.
            this.AddressCity = json.TryGetString("inst_addressCity");
            this.AddressCountry = json.TryGetString("inst_addressCountry");
            this.AddressStateProvince = json.TryGetString("inst_addressStateprovince");
            this.AddressStreet = json.TryGetString("inst_addressStreet");
            this.AddressZipCode = json.TryGetString("inst_addressZipcode");
            this.Asset = json.TryGetAssetArray("assetList");
        }

        /// <summary>
        /// The address fields and the asset list are all looked up with the caller's prefix, so
        /// every lookup resolves to the same namespace.
        /// </summary>
        internal InstallationAddress(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            this.AddressCity = xmlElement.TryGetStringFromElement("inst_addressCity", defaultPrefix, nsmgr);
            this.AddressCountry = xmlElement.TryGetStringFromElement("inst_addressCountry", defaultPrefix, nsmgr);
            this.AddressStateProvince = xmlElement.TryGetStringFromElement("inst_addressStateprovince", defaultPrefix, nsmgr);
            this.AddressStreet = xmlElement.TryGetStringFromElement("inst_addressStreet", defaultPrefix, nsmgr);
            this.AddressZipCode = xmlElement.TryGetStringFromElement("inst_addressZipcode", defaultPrefix, nsmgr);
            this.Asset = xmlElement.TryGetAssetArrayFromElement("assetList", defaultPrefix, nsmgr);
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            // Writes only the properties and no start or end object, so the caller must already
            // have an object open on the writer; the asset list comes before the address strings.
            writer.SafeWriteObjectArray("assetList", this.Asset);
            writer.SafeWriteString("inst_addressCity", this.AddressCity);
            writer.SafeWriteString("inst_addressCountry", this.AddressCountry);
            writer.SafeWriteString("inst_addressStateprovince", this.AddressStateProvince);
            writer.SafeWriteString("inst_addressStreet", this.AddressStreet);
            writer.SafeWriteString("inst_addressZipcode", this.AddressZipCode);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written before the child elements because XmlWriter cannot add
            // attributes to an element once its content has started.
            await writer.WriteStartElementAsync(prefix: default, localName: "InstallationAddress", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // Returns an already completed ValueTask and writes nothing, because the type has no
            // XML attributes; ToXmlAsync still calls it before the elements.
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteObjectArrayToElementAsync("assetList", default, default, this.Asset).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("inst_addressCity", default, default, this.AddressCity).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("inst_addressCountry", default, default, this.AddressCountry).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("inst_addressStateprovince", default, default, this.AddressStateProvince).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("inst_addressStreet", default, default, this.AddressStreet).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("inst_addressZipcode", default, default, this.AddressZipCode).ConfigureAwait(false);
        }

        [JsonPropertyName("assetList"), XmlElement("assetList")]
        public IReadOnlyList<IAsset>? Asset { get; init; }

        [JsonPropertyName("inst_addressCity"), XmlElement("inst_addressCity")]
        public string? AddressCity { get; init; }

        [JsonPropertyName("inst_addressCountry"), XmlElement("inst_addressCountry")]
        public string? AddressCountry { get; init; }

        [JsonPropertyName("inst_addressStateprovince"), XmlElement("inst_addressStateprovince")]
        public string? AddressStateProvince { get; init; }

        [JsonPropertyName("inst_addressStreet"), XmlElement("inst_addressStreet")]
        public string? AddressStreet { get; init; }

        [JsonPropertyName("inst_addressZipcode"), XmlElement("inst_addressZipcode")]
        public string? AddressZipCode { get; init; }

        /// <summary>
        /// The tuple comparison uses string ==, so strings match ordinally and case-sensitively and
        /// two nulls count as equal; for example, 'Main St' against 'main st' makes the records
        /// unequal. Asset is passed to AreSequenceEqual even when it is null.
        /// </summary>
        public bool Equals(InstallationAddress? other)
            => other is not null &&
               (this.AddressCity, this.AddressCountry, this.AddressStateProvince, this.AddressStreet, this.AddressZipCode) == (other.AddressCity, other.AddressCountry, other.AddressStateProvince, other.AddressStreet, other.AddressZipCode) &&
               this.Asset.AreSequenceEqual(other.Asset);

        /// <summary>
        /// Adds the five-string tuple hash to GetSequentalHashCode of Asset; it must use the same
        /// members as Equals so that equal records get equal hashes.
        /// </summary>
        public override int GetHashCode()
            => (this.AddressCity, this.AddressCountry, this.AddressStateProvince, this.AddressStreet, this.AddressZipCode).GetHashCode() + this.Asset.GetSequentalHashCode();

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("InstallationAddress");
            builder.Append(" { ");
            // PrintMembers always returns true, so a space always comes before the closing brace,
            // giving 'InstallationAddress { Asset = , AddressCity = Oslo, ... }' when Asset is
            // null.
            if (this.PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // because appending Asset calls its ToString, which can recurse into nested records.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Asset = ");
            // Append(object) writes nothing for a null list and otherwise writes whatever the
            // list's ToString returns.
            builder.Append(this.Asset);
            builder.Append(", AddressCity = ");
            builder.Append(this.AddressCity);
            builder.Append(", AddressCountry = ");
            builder.Append(this.AddressCountry);
            builder.Append(", AddressStateProvince = ");
            builder.Append(this.AddressStateProvince);
            builder.Append(", AddressStreet = ");
            builder.Append(this.AddressStreet);
            builder.Append(", AddressZipCode = ");
            builder.Append(this.AddressZipCode);
            return true;
        }
    }
#nullable restore
}
