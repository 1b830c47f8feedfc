/*
 * Defines the sealed request record for keeping a connection alive. It wraps an
 * IKeepConnectionAliveRequest payload together with a correlation message, actor id and optional
 * source in the generic RequestMessage base. Instances come from the public constructor or from
 * JSON or XML; in the latter cases the payload is first read from the request member and
 * everything else is left to the base. When the request is answered, ToNotification pairs it with
 * the response as a KeepConnectionAliveNotificationMessage addressed to a target actor.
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
	[XmlType("KeepConnectionAliveRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record KeepConnectionAliveRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IKeepConnectionAliveRequest>, global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IKeepConnectionAliveRequestMessage
	{
#nullable disable
		/// <summary>
		/// Fixed type tag written under the name _t, unlike the _rt request-type tag that
		/// notification records emit.
		/// </summary>
		[global::System.Text.Json.Serialization.JsonPropertyName("_t")]
		[global::System.Xml.Serialization.XmlElement("_t")]
		public override string Type => "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive";
#nullable restore

		/// <inheritdoc/>
		protected override Type EqualityContract => typeof(KeepConnectionAliveRequestMessage);

		public KeepConnectionAliveRequestMessage(global::Torrinix.Messaging.IMessage correlation,
			Guid actorId,
			global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IKeepConnectionAliveRequest request, global::Torrinix.Messaging.RequestSource? source = null)
			: base(correlation, actorId, request, source)
		{
		}

		/// <summary>
		/// The payload is parsed from the request property before the base constructor runs,
		/// because it must be passed to that constructor as an argument. The cast narrows the
		/// deserializer's result to the interface the base expects.
		/// </summary>
		internal KeepConnectionAliveRequestMessage(JsonElement json)
			:base((global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IKeepConnectionAliveRequest)global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestJsonSerializer.GetKeepConnectionAliveRequest(json,@"request"), json)
		{
		}

		internal KeepConnectionAliveRequestMessage(XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
			: base((global::Torrinix.Actors.Applications.TorrinixApplications.Requests.IKeepConnectionAliveRequest)xmlElement.GetKeepConnectionAliveRequestFromElement(@"request", @"", nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}
		/// <inheritdoc/>
		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}

		/// <inheritdoc/>
		public override async ValueTask ToXmlAsync(XmlWriter writer) {
			// The writes run in order: start element, attributes, child elements, end element.
			// XmlWriter requires this order because attributes cannot follow element content.
			await writer.WriteStartElementAsync(null, "KeepConnectionAliveRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
				await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
				await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		/// <inheritdoc/>
		protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, Guid targetActorId)
		{
			// The arguments follow the notification constructor's order: the request first, then
			// the response, then the actor that should receive it.
			return new KeepConnectionAliveNotificationMessage(this, response, targetActorId);
		}
        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(KeepConnectionAliveRequestMessage));
            builder.Append(" { ");
            // The result is "KeepConnectionAliveRequestMessage { members }" when PrintMembers
            // wrote something, and otherwise "KeepConnectionAliveRequestMessage { }" with a single
            // space.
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
        public bool Equals(KeepConnectionAliveRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Used by the record clone behind with expressions; it forwards to the base copy
        /// constructor.
        /// </summary>
        private KeepConnectionAliveRequestMessage(KeepConnectionAliveRequestMessage original) : base(original)
        {
        }
	}
}
