/*
 * Carries a certificate request and a signing authority definition, read from and written to JSON
 * and XML under the names "csr" and "signingAuthority". Unlike the message records above, it
 * implements its own record members: equality, hashing, printing and a copy constructor for
 * 'with'. XML output writes the start element, then attributes (none), then the two child
 * elements, then the end element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Graph;
using Torrinix.Text.Json;
using DefaultPrefix = System.String;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {

    // note this is not a IRequestMessage or we get a recursion with IRequestor
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="AllocateSigningAuthorityRequest")]
    public sealed record AllocateSigningAuthorityRequest : IAllocateSigningAuthorityRequest {

        /// <summary>
        /// Private because the record is sealed with no record base; Equals and GetHashCode include
        /// it, keeping the standard record pattern.
        /// </summary>
        private System.Type EqualityContract => typeof(AllocateSigningAuthorityRequest);

        /// <summary>
        /// Stores both arguments as given, with no checks.
        /// </summary>
        public AllocateSigningAuthorityRequest ( string? certificateRequest, ISigningAuthorityDefinition signingAuthority )
        {
            this.CertificateRequest = certificateRequest;
            this.SigningAuthority   = signingAuthority;
        }

        /// <summary>
        /// Reads the same two names that ToJson writes, so a written object reads back with both
        /// values.
        /// </summary>
        internal AllocateSigningAuthorityRequest ( JsonElement  json )
        {
            this.CertificateRequest = json.TryGetString ( "csr" );
            this.SigningAuthority   = json.GetSigningAuthorityDefinition ( "signingAuthority" );

        }

        /// <summary>
        /// The csr element is read with the caller's prefix, while signingAuthority is read with an
        /// empty prefix.
        /// </summary>
        internal AllocateSigningAuthorityRequest ( XmlElement     xmlElement, DefaultPrefix defaultPrefix, XmlNamespaceManager nsmgr )
        {
            this.CertificateRequest = xmlElement.GetStringFromElement   ( "csr", defaultPrefix, nsmgr );
            this.SigningAuthority   = xmlElement.GetSigningAuthorityDefinitionFromElement ( "signingAuthority", "", nsmgr );
        }

        /// <summary>
        /// Writes only the two properties, not an enclosing object.
        /// </summary>
        public void ToJson ( Utf8JsonWriter writer )
        {
            writer.WriteString ( "csr", this.CertificateRequest );
            writer.WriteObject<ISigningAuthorityDefinition> ( "signingAuthority", this.SigningAuthority );
        }



        public async ValueTask ToXmlAsync ( XmlWriter writer )
        {
            await writer.WriteStartElementAsync(null,"AllocateSigningAuthorityRequest","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// There are no attributes, so this returns an already completed task without allocating.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Writes csr before signingAuthority; readers that need a fixed child order get it from
        /// this sequence.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
            await writer.WriteStringToElementAsync("csr",null, null,this.CertificateRequest).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync<ISigningAuthorityDefinition> ( "signingAuthority",null,null,this.SigningAuthority).ConfigureAwait(false);
        }


        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("csr")]
        [global::System.Xml.Serialization.XmlElementAttribute("csr")]
        public String? CertificateRequest { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("signingAuthority")]
        [global::System.Xml.Serialization.XmlElementAttribute("signingAuthority")]
        public ISigningAuthorityDefinition SigningAuthority { get; init; }

        /// <summary>
        /// PrintMembers always returns true, so the space before "}" is always added, for example
        /// "AllocateSigningAuthorityRequest { CertificateRequest = , SigningAuthority = X }" when
        /// csr is null.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("AllocateSigningAuthorityRequest");
            builder.Append(" { ");
            if ( this.PrintMembers ( builder ) ) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        /// stops deep recursion through nested ToString calls before it overflows the stack.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder builder) {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("CertificateRequest");
            builder.Append(" = ");
            // The cast selects Append(object); a null value appends nothing.
            builder.Append ( (object)this.CertificateRequest );
            builder.Append(", SigningAuthority");
            builder.Append(" = ");
            builder.Append ( (object)this.SigningAuthority );
            return true;
        }

        /// <summary>
        /// Computes (h(contract) * -1521134295 + h(csr)) * -1521134295 + h(authority); a null csr
        /// hashes to 0, and the products may overflow.
        /// </summary>
        public override int GetHashCode() {
            return ( ( System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295
                + System.Collections.Generic.EqualityComparer<String?>.Default.GetHashCode(this.CertificateRequest) ) * -1521134295
                + System.Collections.Generic.EqualityComparer<ISigningAuthorityDefinition>.Default.GetHashCode(this.SigningAuthority) );
        }

        /// <summary>
        /// Needs an identical contract and equal values for both properties; a null csr equals only
        /// a null csr, and the authority is compared through its own Equals.
        /// </summary>
        public bool Equals(AllocateSigningAuthorityRequest? other)
            => ReferenceEquals(this, other) ||
               ( other is not null && this.EqualityContract == other.EqualityContract
                    && System.Collections.Generic.EqualityComparer<String?>.Default.Equals( this.CertificateRequest, other.CertificateRequest)
                    && System.Collections.Generic.EqualityComparer<ISigningAuthorityDefinition>.Default.Equals( this.SigningAuthority, other.SigningAuthority));
    

        /// <summary>
        /// Used by 'with'; the copy shares the same SigningAuthority instance rather than cloning
        /// it.
        /// </summary>
        private AllocateSigningAuthorityRequest(AllocateSigningAuthorityRequest original)
        {
            this.CertificateRequest = original.CertificateRequest;
            this.SigningAuthority = original.SigningAuthority;
        }
    }

}
