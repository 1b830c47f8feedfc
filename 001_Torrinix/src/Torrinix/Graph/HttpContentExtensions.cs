/*
 * Wraps JSON- or XML-serializable resources as HTTP request bodies. JSON content is built in a
 * constructor from a JSON stream. XML content is built by an awaited write into an XML stream, and
 * only then wrapped, so its factories return tasks. Each wrapper owns both its serialization
 * stream and the StreamContent around it, and disposes both at most once. Both wrappers default
 * the content type, copy string-keyed request headers onto the content headers, and convert
 * implicitly to StreamContent.
 */
using System.Collections.Specialized;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

public static class HttpContentExtensions
{
    public sealed class XmlHttpContent : IAsyncDisposable
    {
        /// <summary>
        /// Holds the serialized XML; null until the first WriteAsync, and replaced on every later
        /// one.
        /// </summary>
        private XmlSerializeExtensions.XmlStream? stm;
        private StreamContent? streamContent;
        private bool disposed;

        public XmlHttpContent()
        {
        }

        /// <summary>
        /// streamContent stays null until a WriteAsync call finishes, so reading this earlier ends
        /// in the not-null guard instead of returning null.
        /// </summary>
        public StreamContent StreamContent => Guard.Verify.IsNotNull(streamContent, nameof(StreamContent));

        /// <summary>
        /// Goes through the StreamContent property, so it has the same precondition that a write
        /// has completed.
        /// </summary>
        public static implicit operator StreamContent(XmlHttpContent value) => value.StreamContent;

        public async ValueTask DisposeAsync()
        {
            // The flag makes a second DisposeAsync a no-op, so the owned stream and content are
            // disposed only once.
            if (disposed)
                return;

            disposed = true;

            // stm is null if nothing was ever written; default(ValueTask) is already complete, so
            // awaiting it does nothing.
            await (stm?.DisposeAsync() ?? default(ValueTask));
            streamContent?.Dispose();
        }

        public async Task<XmlHttpContent> WriteAsync(IEnumerable<IXmlSerialize> resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default, bool byteOrderMark = true, bool omitXmlDeclaration = false)
        {
            // Rewriting the same instance first disposes the earlier XML stream, and Initialize
            // then disposes the earlier StreamContent, so neither is left open.
            await (stm?.DisposeAsync() ?? default);
            stm = new XmlSerializeExtensions.XmlStream(byteOrderMark, omitXmlDeclaration);

            await stm.WriteAsync(resource).ConfigureAwait(false);

            // The content is wrapped only after the whole write has been awaited.
            return Initialize(contentType, requestHeaders);
        }

        public async Task<XmlHttpContent> WriteAsync(IXmlSerialize resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default, bool byteOrderMark = true, bool omitXmlDeclaration = false)
        {
            await (stm?.DisposeAsync() ?? default);
            stm = new XmlSerializeExtensions.XmlStream(byteOrderMark, omitXmlDeclaration);

            await stm.WriteAsync(resource).ConfigureAwait(false);

            return Initialize(contentType, requestHeaders);
        }

        private XmlHttpContent Initialize(MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default)
        {
            // Both WriteAsync overloads assign stm before calling this, so the check only guards
            // other callers.
            Guard.Throw.ArgumentException(stm is null, "Cannot be null", nameof(stm));

            streamContent?.Dispose();
            streamContent = new StreamContent(stm!);
            streamContent.Headers.ContentType = contentType ?? new MediaTypeHeaderValue("application/xml");

            // Only string keys are copied, and a key holding several values arrives as one
            // comma-joined string from NameValueCollection. TryAddWithoutValidation skips format
            // checks, and a header it refuses is silently dropped because its result is ignored.
            if (requestHeaders is not null)
                foreach (var key in requestHeaders.Keys)
                    if (key is string s)
                        StreamContent.Headers.TryAddWithoutValidation(s, requestHeaders[s]);

            // Returning this lets the WriteAsync task hand the ready instance straight to the
            // caller.
            return this;
        }
    }

    public sealed class JsonHttpContent : IDisposable
    {
        private readonly Text.Json.JsonSerializeExtensions.JsonStream stm;
        private bool disposed;

        /// <summary>
        /// Unlike the XML wrapper, everything is ready once construction returns, so there is no
        /// unset state.
        /// </summary>
        public JsonHttpContent(IEnumerable<IJsonSerialize> resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default)
        {
            // The collection overload uses ToCosmosParameterStream and the single-resource
            // overload uses ToStream; apart from that, both constructors take the same steps.
            stm = resource.ToCosmosParameterStream();
            StreamContent = new StreamContent(stm);
            StreamContent.Headers.ContentType = contentType ?? new MediaTypeHeaderValue("application/json");

            if (requestHeaders is not null)
                foreach (var key in requestHeaders.Keys)
                    if (key is string s)
                        StreamContent.Headers.TryAddWithoutValidation(s, requestHeaders[s]);
        }

        public JsonHttpContent(IJsonSerialize resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default)
        {
            stm = resource.ToStream();
            StreamContent = new StreamContent(stm);
            StreamContent.Headers.ContentType = contentType ?? new MediaTypeHeaderValue("application/json");

            if (requestHeaders is not null)
                foreach (var key in requestHeaders.Keys)
                    if (key is string s)
                        StreamContent.Headers.TryAddWithoutValidation(s, requestHeaders[s]);
        }

        public StreamContent StreamContent { get; }

        public static implicit operator StreamContent(JsonHttpContent value) => value.StreamContent;
        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;

            // The stream is disposed before the content that wraps it.
            stm.Dispose();
            StreamContent.Dispose();
        }
    }

    public static JsonHttpContent AsJsonHttpContent(this IEnumerable<IJsonSerialize> resources, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default) => new JsonHttpContent(resources, contentType, requestHeaders);
    public static JsonHttpContent AsJsonHttpContent(this IJsonSerialize resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default) => new JsonHttpContent(resource, contentType, requestHeaders);

    /// <summary>
    /// Each call creates a new XmlHttpContent; the caller owns the result and must dispose it
    /// asynchronously.
    /// </summary>
    public static Task<XmlHttpContent> AsXmlHttpContentAsync(this IEnumerable<IXmlSerialize> resources, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default, bool byteOrderMark = true, bool omitXmlDeclaration = false) => new XmlHttpContent().WriteAsync(resources, contentType, requestHeaders, byteOrderMark, omitXmlDeclaration);
    public static Task<XmlHttpContent> AsXmlHttpContentAsync(this IXmlSerialize resource, MediaTypeHeaderValue? contentType = default, NameValueCollection? requestHeaders = default, bool byteOrderMark = true, bool omitXmlDeclaration = false) => new XmlHttpContent().WriteAsync(resource, contentType, requestHeaders, byteOrderMark, omitXmlDeclaration);
}
