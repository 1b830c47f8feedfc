using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
#nullable disable warnings
#nullable enable annotations
namespace Torrinix.Graph.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PatchRequestMessage")]
    public sealed record PatchRequestMessage
        #nullable disable warnings
            : GraphTokenRequestMessage<IGraphResourceRequest>, IPatchRequestMessage, global::System.IEquatable<PatchRequestMessage>
        #nullable enable annotations
    {
        protected override global::System.Type EqualityContract => typeof(PatchRequestMessage);
        public PatchRequestMessage(global::Torrinix.Messaging.IMessage correlation, global::System.Guid actorId, IGraphResourceRequest request, global::Torrinix.Messaging.RequestSource? source = null) : base(correlation, actorId, request, source)
        {
        }
        internal PatchRequestMessage(JsonElement json): base(json.GetGraphResourceRequest("request"), json)
        {
        }
        internal PatchRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetGraphResourceRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "PatchRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("_t")]
        [global::System.Xml.Serialization.XmlElement("_t")]
        public override string Type => "Graph/Requests/Patch";
        protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId) => new PatchNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("PatchRequestMessage");
            builder.Append(" { ");
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(PatchRequestMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        private PatchRequestMessage(PatchRequestMessage original) : base(original)
        {
        }
    }
    public static class PatchRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage GetPatchRequestMessage(this global::System.Text.Json.JsonElement element) => new PatchRequestMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage GetPatchRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject<PatchRequestMessage>(propertyName, GetPatchRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage? TryGetPatchRequestMessage(this global::System.Text.Json.JsonElement element,  string propertyName)
            => element.TryGetObject<PatchRequestMessage>(propertyName, GetPatchRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PatchRequestMessage> GetPatchRequestMessageArray(this global::System.Text.Json.JsonElement element)
            => element.GetObjectArray<PatchRequestMessage>(GetPatchRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PatchRequestMessage> GetPatchRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray<PatchRequestMessage>(propertyName, GetPatchRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PatchRequestMessage>? TryGetPatchRequestMessageArray(this global::System.Text.Json.JsonElement element,  string propertyName)
            =>  element.TryGetObjectArray<PatchRequestMessage>(propertyName, GetPatchRequestMessage);
    }
    public static class PatchRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage GetPatchRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new PatchRequestMessage(xmlElement, defaultPrefix?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage? GetPatchRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<PatchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPatchRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PatchRequestMessage? TryGetPatchRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<PatchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPatchRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PatchRequestMessage> GetPatchRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<PatchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPatchRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PatchRequestMessage>? TryGetPatchRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return (IReadOnlyList<PatchRequestMessage>?) xmlElement.TryGetObjectArrayFromElement<PatchRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPatchRequestMessageFromElement);
        }
    }

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PatchNotificationMessage")]
    public sealed record PatchNotificationMessage
        #nullable disable warnings
            : global::Torrinix.Messaging.NotificationMessage, global::System.IEquatable<PatchNotificationMessage>
        #nullable enable annotations
    {
        protected override global::System.Type EqualityContract => typeof(PatchNotificationMessage);
        public PatchNotificationMessage(IPatchRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId) : base(request, response, targetActorId)
        {
        }
        internal PatchNotificationMessage(JsonElement json): base(json)
        {
        }
        internal PatchNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "PatchNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
        [global::System.Xml.Serialization.XmlElement("_rt")]
        public override string RequestType => "Graph/Requests/Patch";
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("PatchNotificationMessage");
            builder.Append(" { ");
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(PatchNotificationMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        private PatchNotificationMessage(PatchNotificationMessage original) : base(original)
        {
        }
    }
}
