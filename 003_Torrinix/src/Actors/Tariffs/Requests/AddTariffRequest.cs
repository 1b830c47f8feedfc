/*
 * Wraps a single tariff as a request payload that can be built directly, read from a JSON object
 * or an XML element in the urn:ieee:std:2030.5:ns namespace, and written back to either format.
 * The JSON and XML constructors hand the "tariff" child to extension helpers, so this type never
 * parses a tariff itself. ToXmlAsync opens the AddTariffRequest element and then calls
 * WriteXmlAttributesAsync before WriteXmlElementsAsync, because attributes must be written before
 * any child element. Equality, hashing and ToString look only at the exact runtime type and the
 * stored tariff reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTariffRequest")]
    public sealed record AddTariffRequest : IAddTariffRequest
    {
        /// <summary>
        /// Backing store for Tariff, set only by the constructors, the init accessor and the copy
        /// constructor; Equals and GetHashCode read it directly.
        /// </summary>
        private readonly ITariff tariff;
        /// <summary>
        /// Private and fixed, so every instance reports the same contract; because the record is
        /// sealed, the contract check in Equals only fails against a null other.
        /// </summary>
        private global::System.Type EqualityContract => typeof(AddTariffRequest);

        public AddTariffRequest(ITariff tariff)
        {
            this.Tariff = tariff; ;
        }
        internal AddTariffRequest(JsonElement json)
        {
            // Reads the property named "tariff" of the given object; the element must be the
            // request object itself, not its parent.
            this.Tariff = json.GetTariff("tariff");
        }
        internal AddTariffRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The child element named "tariff" is resolved with the caller's prefix and namespace
            // manager, so the prefix must be mapped in nsmgr.
            this.Tariff = xmlElement.GetTariffFromElement("tariff", defaultPrefix, nsmgr);
        }
        [JsonPropertyName("tariff"), global::System.Xml.Serialization.XmlElementAttribute("tariff")]
        public ITariff Tariff
        {
            get => this.tariff;
            init { this.tariff = value; }
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteObject("tariff", this.Tariff);
        }
        /// <summary>
        /// A null prefix lets the writer choose or declare the prefix for the 2030.5 namespace.
        /// </summary>
        public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AddTariffRequest", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
        {
            // No attributes are written, so a completed ValueTask is returned without an async
            // state machine.
            return default;
        }
        public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            // Null prefix and namespace are passed for the "tariff" child element, leaving both to
            // the writer's current scope.
            await System.Xml.Serialization.AsyncXmlElementExtensions.WriteObjectToElementAsync(writer, "tariff", null, null, Tariff).ConfigureAwait(false);
        }

        #region object
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AddTariffRequest");
            builder.Append(" { ");
            // PrintMembers always returns true here, so the result is always "AddTariffRequest {
            // Tariff = … }" with a space before the closing brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack if the
            // tariff's own ToString recurses deeply.
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Tariff = ");
            builder.Append(this.Tariff);
            return true;
        }
        public override int GetHashCode()
        {
            // Type hash times -1521134295 plus the tariff hash; a null tariff contributes 0
            // through the default comparer.
            return global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<ITariff>.Default.GetHashCode(tariff);
        }
        public bool Equals(AddTariffRequest other)
        {
            // Reference-equal instances return true at once; otherwise the tariffs are compared
            // with the default comparer, which uses ITariff's own Equals.
            return ((object)this == other) || (other is not null && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<ITariff>.Default.Equals(tariff, other.tariff));
        }
        #endregion object

        #region Clone
        /// <summary>
        /// The clone shares the same tariff reference rather than a copy of it.
        /// </summary>
        private AddTariffRequest(AddTariffRequest original)
        {
            tariff = original.tariff;
        }
        #endregion Clone
    }


}
