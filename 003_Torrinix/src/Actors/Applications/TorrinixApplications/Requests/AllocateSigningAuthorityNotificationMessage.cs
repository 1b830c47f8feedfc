/*
 * Defines the sealed record that carries an asynchronous reply to an allocate-signing-authority
 * request, adding only a fixed request-type tag to what NotificationMessage already holds. It is
 * built from a request, its response and a target actor id, or from a JSON or XML element through
 * the internal constructors that the static serializer classes call. Serialization, equality,
 * hashing and text output all defer to the base record, with this type supplying only its element
 * name, equality contract and type name.
 */
using System;
using System.Xml;
using System.Text;
using System.Text.Json;
using System.Net.Http;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Graph;
using Torrinix.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Polly;
using Polly.Extensions.Http;
using Torrinix.Graph;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
	/// <summary>
	/// An asynchronous response to a <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/>.
	/// </summary>
	[XmlType("AllocateSigningAuthorityNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record AllocateSigningAuthorityNotificationMessage : global::Torrinix.Messaging.NotificationMessage, global::System.IEquatable<AllocateSigningAuthorityNotificationMessage>
	{
#nullable disable
		/// <summary>
		/// Constant tag, emitted under the name _rt in both JSON and XML, that identifies which
		/// request this notification answers.
		/// </summary>
		[global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
		[global::System.Xml.Serialization.XmlElement("_rt")]
		public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority";
#nullable restore

		/// <inheritdoc/>
		protected override Type EqualityContract => typeof(AllocateSigningAuthorityNotificationMessage);

		public AllocateSigningAuthorityNotificationMessage(
			global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IAllocateSigningAuthorityRequestMessage request,
			global::Torrinix.Messaging.IResponseMessage response,
			Guid targetActorId)
			: base(request, response, targetActorId)
		{
		}

		internal AllocateSigningAuthorityNotificationMessage(JsonElement json)
			: base(json)
		{
		}

		internal AllocateSigningAuthorityNotificationMessage(XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
		{
		}
		/// <inheritdoc/>
		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		/// <inheritdoc/>
		public override async ValueTask ToXmlAsync(XmlWriter writer) {
			// Attributes are written straight after the start element and before any child
			// elements, because XmlWriter does not accept attributes once element content has
			// begun.
			await writer.WriteStartElementAsync(null, "AllocateSigningAuthorityNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
				await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
				await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AllocateSigningAuthorityNotificationMessage));
            builder.Append(" { ");
            // PrintMembers reports whether it wrote anything, and the extra space is added only
            // then, so an empty body prints as " { }" and one member prints as " { X = 1 }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc/>
        public bool Equals(AllocateSigningAuthorityNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor used by the compiler-generated clone behind with expressions; it just
        /// forwards to the base copy constructor.
        /// </summary>
        private AllocateSigningAuthorityNotificationMessage(AllocateSigningAuthorityNotificationMessage original) : base(original)
        {
        }
	}
}
