using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests
{

    /// <summary>
    /// A serializable request to retrieve resources from the graph based on a query specification.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GraphQueryRequest")]
    public sealed record GraphQueryRequest : GraphTokenRequest, IGraphQueryRequest
    {
        /// <inheritdoc/>
        [JsonPropertyName("query"), XmlElement("query")]
        public IQuerySpec QuerySpec {get; init;}

        /// <inheritdoc/>
        [JsonPropertyName("tpk"), XmlElement("tpk")]
        public string PartitionKey { get; init; }

        /// <summary>
        /// Creates a request to retrieve resources from the graph based on a query specification.
        /// </summary>
        /// <param name="container">The container to target in the request</param>
        /// <param name="partitionKey">The partition key to limit returned scope and retrieve results.</param>
        /// <param name="querySpec">The query specification to execute.</param>
        public GraphQueryRequest(GraphContainer container, string partitionKey, IQuerySpec querySpec)
            : base(container)
        {
            // Both values are stored as given, with no null check; a null query or partition key
            // is only caught later, if at all, by the serializers or by the consumer.
            QuerySpec = querySpec;
            PartitionKey = partitionKey;
        }

        /// <inheritdoc/>
        internal GraphQueryRequest(JsonElement json) : base(json)
        {
            // These names must stay identical to the JsonPropertyName attributes and to the keys
            // written in ToJson, or a round trip through JSON loses the value.
            PartitionKey = json.GetString("tpk");
            // The query is read by property name, so its position relative to "tpk" in the JSON
            // does not matter.
            QuerySpec = json.GetQuerySpec("query");
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Base members go first, so the inherited fields appear ahead of this type's own in
            // the output object.
            base.ToJson(writer);
            // This writes "query" before "tpk", the reverse of the constructor's assignment order.
            // Readers look up each value by name, so the order here is cosmetic.
            writer.WriteObject("query", QuerySpec);
            writer.WriteString("tpk", PartitionKey);
        }

        #region XML Serialization

        /// <inheritdoc/>
        internal GraphQueryRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            // Scalar children are looked up with the caller's default prefix, which resolves
            // through the namespace manager to the standard namespace.
            PartitionKey = xmlElement.GetStringFromElement("tpk", defaultPrefix, nsmgr);
            // The nested query element is looked up with the caller's default prefix as well. Keep this
            // matched to how the query element is written, or parsing will not
            // find it.
            QuerySpec = xmlElement.GetQuerySpecFromElement("query", defaultPrefix, nsmgr);
        }

        /// <inheritdoc/>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix with an explicit namespace makes the writer bind the standard
            // namespace as the default on this root element, so child elements inherit it without
            // a prefix.
            await writer.WriteStartElementAsync(null, "GraphQueryRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child element. XmlWriter cannot add an
            // attribute once element content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements are written in a shared method so that derived or wrapping writers
            // can emit the same content inside a different start tag.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the root element opened above. Every start must be paired with exactly
            // one end, or the writer throws or produces malformed XML.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Inherited elements precede this type's own, keeping the XML layout in step with the
            // JSON layout.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // The element names here must match the names the XML constructor reads ("query",
            // "tpk") for a round trip to succeed.
            await writer.WriteObjectToElementAsync("query", propertyPrefix: null, null, QuerySpec).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("tpk", propertyPrefix: null, null, PartitionKey).ConfigureAwait(false);
        }

        #endregion XML Serialization

        #region Debug Support

        /// <inheritdoc/>
        public override string ToString()
        {
            // This produces the record display form "GraphQueryRequest { A = x, B = y }". When no
            // members are printed, the result is "GraphQueryRequest { }".
            var builder = new StringBuilder();
            builder.Append("GraphQueryRequest");
            builder.Append(" { ");
            // PrintMembers reports whether it appended anything. Only then is a space added before
            // the closing brace.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed something, so there is never a
            // leading comma.
            if (base.PrintMembers(builder))
                builder.Append(", ");
            builder.Append("QuerySpec = "); 
            // The query is formatted with its own ToString, and a null value appends nothing.
            builder.Append(this.QuerySpec);
            builder.Append(", PartitionKey = "); 
            builder.Append(PartitionKey);
            // This always returns true because at least this type's two members were appended.
            return true;
        }

        #endregion Debug Support
    }

    #region JSON Serialization Extensions

    /// <summary>
    /// Provides JSON deserialize extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
    /// </summary>
    public static class GraphQueryRequestJsonSerializer
    {
        /// <param name="element">The <see cref="JsonElement"/> being extended.</param>
        /// <inheritdoc cref="GraphQueryRequestJsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest GetGraphQueryRequest(this JsonElement element) => new GraphQueryRequest(element);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest GetGraphQueryRequest(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetGraphQueryRequest);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest? TryGetGraphQueryRequest(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetGraphQueryRequest);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GraphQueryRequest> GetGraphQueryRequestArray(this JsonElement element)
            =>  element.GetObjectArray(GetGraphQueryRequest);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GraphQueryRequest> GetGraphQueryRequestArray(this JsonElement element, string propertyName)
            =>  element.GetObjectArray(propertyName, GetGraphQueryRequest);

        /// <summary>
        /// Provides JSON deserialization extensions for <see cref="JsonElement"/> types to retrieve <see cref="GraphQueryRequest"/> types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GraphQueryRequest>? TryGetGraphQueryRequestArray(this JsonElement element, string propertyName)
            =>  element.TryGetObjectArray(propertyName, GetGraphQueryRequest);
    }

    #endregion JSON Serializer Serialization Extensions

    #region XmlSerializer Serialization Extensions

    /// <summary>
    /// Provides XML deserialization extensions for <see cref="XmlElement"/> to retrieve <see cref="GraphQueryRequest"/> types.
    /// </summary>
    public static class GraphQueryRequestXmlSerializer
    {
        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="defaultPrefix">The prefix to associate with the default implied namespace.</param>
        /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> that contains default namespace string pairs.</param>
        /// <inheritdoc cref="GraphQueryRequestXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest GetGraphQueryRequestFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => new GraphQueryRequest(xmlElement, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <param name="defaultPrefix">The prefix to associate with the default implied namespace.</param>
        /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> that contains default namespace string pairs.</param>
        /// <inheritdoc cref="GraphQueryRequestXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest? GetGraphQueryRequestFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGraphQueryRequestFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <param name="defaultPrefix">The prefix to associate with the default implied namespace.</param>
        /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> that contains default namespace string pairs.</param>
        /// <inheritdoc cref="GraphQueryRequestXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GraphQueryRequest? TryGetGraphQueryRequestFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGraphQueryRequestFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <param name="defaultPrefix">The prefix to associate with the default implied namespace.</param>
        /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> that contains default namespace string pairs.</param>
        /// <inheritdoc cref="GraphQueryRequestXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GraphQueryRequest> GetGraphQueryRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                        GetGraphQueryRequestFromElement);

        /// <param name="xmlElement">The <see cref="XmlElement"/> being extended.</param>
        /// <param name="propertyName">The name of the node to search for.</param>
        /// <param name="defaultPrefix">The prefix to associate with the default implied namespace.</param>
        /// <param name="nsmgr">An <see cref="XmlNamespaceManager"/> that contains default namespace string pairs.</param>
        /// <inheritdoc cref="GraphQueryRequestXmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GraphQueryRequest>? TryGetGraphQueryRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
                => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns",
                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                        GetGraphQueryRequestFromElement);
    }

    #endregion XmlSerializer Serialization Extensions
}
