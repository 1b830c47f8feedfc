using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Text;
using System.Xml;
using Torrinix.Graph;

namespace System.Xml.Serialization;

/// <summary>
/// For serializing XML data.
/// </summary>
public static class XmlSerializeExtensions
{
    /// <summary>
    /// A stream of XML data.
    /// </summary>
    public sealed class XmlStream : IAsyncDisposable
    {
        /// <summary>
        /// The stream is always a MemoryStream owned by this instance, so it can be rewound and
        /// read after each write.
        /// </summary>
        private readonly Stream stream;
        private readonly XmlWriter writer;

        /// <summary>
        /// Creates a new XML stream.
        /// </summary>
        /// <param name="byteOrderMark"><see langword="true" /> to specify that a Unicode byte order mark (BOM) is written; <see langword="false" /> to not include a Unicode BOM. </param>
        /// <param name="omitXmlDeclaration"></param>
        public XmlStream(bool byteOrderMark = true, bool omitXmlDeclaration = false)
        {
            stream = new MemoryStream();
            XmlWriterSettings settings = new()
            {
                Encoding = new UTF8Encoding(byteOrderMark),
                Async = true,
                OmitXmlDeclaration = omitXmlDeclaration,
            };
            // The writer holds the only reference used for output; disposing this instance
            // disposes both writer and stream.
            writer = XmlWriter.Create(stream, settings);
        }

        /// <summary>
        /// The underlying stream.
        /// </summary>
        /// <param name="value">The <see cref="XmlStream"/> value.</param>
        public static implicit operator Stream(XmlStream value) => value.stream;

        /// <summary>
        /// Writes a single <see cref="IXmlSerialize"/> value to the stream.
        /// </summary>
        /// <param name="value">The <see cref="IXmlSerialize"/> value.</param>
        /// <returns>The <see cref="XmlStream"/> value.</returns>
        public async Task<XmlStream> WriteAsync(IXmlSerialize value)
        {
            await value.ToXmlAsync(writer).ConfigureAwait(false);
            // Flush before rewinding, otherwise buffered XML would not yet be in the memory stream
            // when a reader starts at position zero.
            await writer.FlushAsync().ConfigureAwait(false);
            // Rewinding leaves the position at zero so the caller can read from the implicit
            // Stream conversion; a second write starts at zero too and overwrites earlier bytes.
            _ = stream.Seek(0, SeekOrigin.Begin);
            return this;
        }

        /// <summary>
        /// Writes an enumeration of <see cref="IXmlSerialize"/> values to the stream.
        /// </summary>
        /// <param name="value">The <see cref="IXmlSerialize"/> enumeration.</param>
        /// <returns>The <see cref="XmlStream"/> value.</returns>
        public async Task<XmlStream> WriteAsync(IEnumerable<IXmlSerialize> value)
        {
            // The elements are wrapped in one List root element, so the document stays well formed
            // for any count; an empty enumeration yields an empty List.
            await writer.WriteStartDocumentAsync()
                        .ConfigureAwait(false);

            await writer.WriteStartElementAsync(default, "List", "urn:ieee:std:2030.5:ns")
                        .ConfigureAwait(false);

            foreach (IXmlSerialize element in value)
                await element.ToXmlAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync()
                        .ConfigureAwait(false);

            await writer.WriteEndDocumentAsync()
                        .ConfigureAwait(false);

            await writer.FlushAsync()
                        .ConfigureAwait(false);

            _ = stream.Seek(0, SeekOrigin.Begin);
            return this;
        }

        /// <summary>
        /// Enables this instance for use in an `await using` statement.
        /// </summary>
        public ValueTask DisposeAsync()
        {
            stream.Dispose();
            return writer.DisposeAsync();
        }
    }

    /// <summary>
    /// Writes a value to an <see langword="XmlWriter" />.
    /// </summary>
    /// <param name="value">The value to write.</param>
    /// <param name="stream">The <see cref="Stream"/> value.</param>
    public static async Task WriteXmlToStreamAsync(this IXmlSerialize value, Stream stream)
    {
        // CloseOutput false leaves the caller's stream open after the writer is disposed, and
        // WriteEndDocumentOnClose false stops disposal from closing open elements.
        XmlWriterSettings settings = new()
        {
            Async = true,
            CloseOutput = false,
            WriteEndDocumentOnClose = false,
            CheckCharacters = false
        };

        XmlWriter writer = XmlWriter.Create(stream, settings);
        try
        {
            await value.ToXmlAsync(writer)
                       .ConfigureAwait(false);

            await writer.FlushAsync()
                        .ConfigureAwait(false);
        }
        finally
        {
            // The writer is never null here, as XmlWriter.Create either returns an instance or
            // throws.
            if (writer is not null)
                await writer.DisposeAsync();
        }
    }

    /// <summary>
    /// Converts a stream to an <see cref="XmlDocument"/> value asynchronously.
    /// </summary>
    /// <param name="stream">The <see cref="Stream"/> value.</param>
    /// <returns>A <see cref="Task{TResult}"/> value.</returns>
    public static async Task<XmlDocument> ToXmlDocumentAsync(this Stream stream)
    {
        // A null resolver stops the document from fetching external entities or DTDs while
        // loading.
        XmlDocument document = new() { XmlResolver = null };

        MemoryStream memoryStream = new();
        try
        {
            // Copying into memory first lets the load work from a seekable stream whatever the
            // source stream allows.
            await stream.CopyToAsync(memoryStream);
            await memoryStream.FlushAsync();
            memoryStream.Position = 0;

            using StreamReader reader = new(memoryStream);
            document.Load(reader);
            return document;
        }
        finally
        {
            memoryStream?.Dispose();
        }
    }

    /// <summary>
    /// Converts a stream to an <see cref="XmlReader"/> value.
    /// </summary>
    /// <param name="stream">The <see cref="Stream"/> value.</param>
    /// <returns>The <see cref="XmlReader"/> value.</returns>
    public static XmlReader ToXmlReader(this Stream stream) => XmlReader.Create(stream, new XmlReaderSettings());

    /// <summary>
    /// Converts an HTTP Content to a XML element asynchronously.
    /// </summary>
    /// <param name="content">The <see cref="HttpContent"/> value.</param>
    /// <returns>A <see cref="Task{TResult}"/> value.</returns>
    public static async Task<XmlDocument> ToXmlAsync(this HttpContent content)
    {
        Stream stream = await content.ReadAsStreamAsync().ConfigureAwait(false);
        try
        {
            // The HTTP stream is disposed once the document is fully loaded, since nothing is read
            // from it afterwards.
            return await stream.ToXmlDocumentAsync();
        }
        finally
        {
            stream?.Dispose();
        }
    }

    /// <summary>
    /// Converts an XML stream to an <see cref="XmlReader"/> value asynchronously.
    /// </summary>
    /// <param name="stream">The XML stream.</param>
    /// <returns>The <see cref="XmlReader"/> value.</returns>
    public static ValueTask<XmlReader> ToXmlReaderAsync(this Stream stream)
    {
        XmlReaderSettings settings = new()
        {
            Async = true,
        };

        return ValueTask.FromResult(XmlReader.Create(stream, settings));
    }

    /// <summary>
    /// Converts an HTTP Content to an <see cref="XmlReader"/> value asynchronously.
    /// </summary>
    /// <param name="content">The <see cref="HttpContent"/> value.</param>
    /// <returns>The <see cref="XmlReader"/> value.</returns>
    public static async ValueTask<XmlReader> ToXmlReaderAsync(this HttpContent content)
    {
        Stream stream = await content.ReadAsStreamAsync().ConfigureAwait(false);
        try
        {
            XmlReaderSettings settings = new()
            {
                Async = true,
                CloseInput = true,
            };

            // CloseInput true hands ownership of the HTTP stream to the reader, so disposing the
            // reader closes it; the stream is disposed here only if reader creation throws.
            return XmlReader.Create(stream, settings);
        }
        catch
        {
            stream?.Dispose();
            throw;
        }
    }
}
