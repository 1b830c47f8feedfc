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
    public static class QueryRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryRequestMessage GetQueryRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new QueryRequestMessage(xmlElement, defaultPrefix?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryRequestMessage? GetQueryRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<QueryRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryRequestMessage? TryGetQueryRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<QueryRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryRequestMessage> GetQueryRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<QueryRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryRequestMessage>? TryGetQueryRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return (IReadOnlyList<QueryRequestMessage>?) xmlElement.TryGetObjectArrayFromElement<QueryRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryRequestMessageFromElement);
        }
    }

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "QueryNotificationMessage")]
    public sealed record QueryNotificationMessage
        #nullable disable warnings
            : global::Torrinix.Messaging.NotificationMessage, global::System.IEquatable<QueryNotificationMessage>
        #nullable enable annotations
    {
        protected override global::System.Type EqualityContract => typeof(QueryNotificationMessage);
        public QueryNotificationMessage(IQueryRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId) : base(request, response, targetActorId)
        {
        }
        internal QueryNotificationMessage(JsonElement json): base(json)
        {
        }
        internal QueryNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "QueryNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
        [global::System.Xml.Serialization.XmlElement("_rt")]
        public override string RequestType => "Graph/Requests/Query";
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("QueryNotificationMessage");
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

        public bool Equals(QueryNotificationMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
        private QueryNotificationMessage(QueryNotificationMessage original) : base(original)
        {
        }
    }
    public static class QueryNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage GetQueryNotificationMessage(this global::System.Text.Json.JsonElement element) => new QueryNotificationMessage(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage GetQueryNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject<QueryNotificationMessage>(propertyName, GetQueryNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage? TryGetQueryNotificationMessage(this global::System.Text.Json.JsonElement element,  string propertyName)
            => element.TryGetObject<QueryNotificationMessage>(propertyName, GetQueryNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryNotificationMessage> GetQueryNotificationMessageArray(this global::System.Text.Json.JsonElement element)
            => element.GetObjectArray<QueryNotificationMessage>(GetQueryNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryNotificationMessage> GetQueryNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray<QueryNotificationMessage>(propertyName, GetQueryNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryNotificationMessage>? TryGetQueryNotificationMessageArray(this global::System.Text.Json.JsonElement element,  string propertyName)
            =>  element.TryGetObjectArray<QueryNotificationMessage>(propertyName, GetQueryNotificationMessage);
    }
    public static class QueryNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage GetQueryNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new QueryNotificationMessage(xmlElement, defaultPrefix?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage? GetQueryNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<QueryNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryNotificationMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static QueryNotificationMessage? TryGetQueryNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<QueryNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryNotificationMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryNotificationMessage> GetQueryNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<QueryNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryNotificationMessageFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<QueryNotificationMessage>? TryGetQueryNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return (IReadOnlyList<QueryNotificationMessage>?) xmlElement.TryGetObjectArrayFromElement<QueryNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetQueryNotificationMessageFromElement);
        }
    }
}
