using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Task = System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix.Responses
{
    #region Class

    /// <summary>
    /// ISelmelixDataUri response message.
    /// </summary>
    [XmlType(TypeName = "SelmelixDataUriResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixDataUriResponseMessage : ResponseMessage<ISelmelixDataUriResponse>, ISelmelixDataUriResponseMessage
    {
        #region Overrides of AbstractObject

        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(SelmelixDataUriResponseMessage);
 
        #endregion

        #region Constructors

        #region Private Constructors

        /// <summary>
        /// Error-only constructor, reachable only through ForException, so a failed request still
        /// yields a reply of this type that carries the original request and the error instead of a
        /// result.
        /// </summary>
        private SelmelixDataUriResponseMessage(IRequestMessage request, RequestException error)
            : base(request, error)
        {
        }

        #endregion

        /// <summary>
        /// Constructor for exception responses.
        /// </summary>
        public static SelmelixDataUriResponseMessage ForException(RequestMessage request, RequestException e) => new SelmelixDataUriResponseMessage(request, e);

        /// <summary>
        /// Constructor from a JSON element.
        /// </summary>
        internal SelmelixDataUriResponseMessage(JsonElement json)
            : base(SelmelixDataUriResponseJsonSerializer.TryGetSelmelixDataUriResponse(json, "result")!, json)
        {
        }

        /// <summary>
        /// Constructor from an XML element.
        /// </summary>
        internal SelmelixDataUriResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(SelmelixDataUriResponseXmlSerializer.TryGetSelmelixDataUriResponseFromElement(xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
        {
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Converts the message to JSON.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

        /// <summary>
        /// Converts the message to XML.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace match the XmlType attribute on this record, so the
            // output can be read back by the XML serializer below. The null prefix leaves the
            // writer to choose or reuse a prefix for the namespace.
            await writer.WriteStartElementAsync(null, "SelmelixDataUriResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child element. XmlWriter rejects an attribute
            // once element content has started, so this call has to stay ahead of
            // WriteXmlElementsAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements come from the base class, including the result or error. There is no
            // override here, so any change to the element set belongs in ResponseMessage.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This closes the element opened above. Without it, a caller writing several messages
            // into one document would nest each one inside the previous one.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }


        #endregion

        #region Protected Methods

        #region Overrides of AbstractObject

        /// <inheritdoc />

        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        /// <inheritdoc />
        public override string ToString()
        {
            // The output mirrors the compiler's record format under this type's name, since the
            // override replaces the generated ToString.
            var builder = new StringBuilder();
            builder.Append("SelmelixDataUriResponseMessage");
            builder.Append(@" { ");
            // PrintMembers returns true only when it appended at least one member. The extra space
            // keeps the braces padded: "SelmelixDataUriResponseMessage { A = 1 }" when members were
            // written and "SelmelixDataUriResponseMessage { }" when none were.
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');

            // The builder is local to each call, so concurrent ToString calls share no state.
            return builder.ToString();
        }

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();
 
        /// <inheritdoc />
        public bool Equals(SelmelixDataUriResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
 
        #endregion

        #endregion

        #endregion

        #region Private Constructors

        /// <summary>
        /// Copy constructor used by record "with" expressions. The record is sealed, so private
        /// access is enough. All state is copied by the base class because this type declares no
        /// fields of its own.
        /// </summary>
        private SelmelixDataUriResponseMessage(SelmelixDataUriResponseMessage original) : base(original)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/SelmelixDataUri";

        #endregion
    }

    #endregion

    #region Serializers

    #region JSON Serializer

    /// <summary>
    /// Convenient JsonSerializer extension methods for <see cref="SelmelixDataUriResponseMessage"></see>
    /// </summary>
    public static class SelmelixDataUriResponseMessageJsonSerializer
    {
        /// <summary>
        /// Initializes a new <see cref="SelmelixDataUriResponseMessage"></see>  from a JSON element
        /// </summary>
        /// <param name="element">The JSON element to read from.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriResponseMessage GetSelmelixDataUriResponseMessage(this JsonElement element) => new SelmelixDataUriResponseMessage(element);

        /// <summary>
        /// Gets a <see cref="SelmelixDataUriResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        /// <remarks>The may return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriResponseMessage? GetSelmelixDataUriResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixDataUriResponseMessage);

        /// <summary>
        /// Gets a <see cref="SelmelixDataUriResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriResponseMessage? TryGetSelmelixDataUriResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixDataUriResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="SelmelixDataUriResponseMessage"></see> from a JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <returns>The deserialzied <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        /// <remarks>May return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriResponseMessage>? GetSelmelixDataUriResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixDataUriResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="SelmelixDataUriResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        /// <remarks>May return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriResponseMessage>? GetSelmelixDataUriResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixDataUriResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="SelmelixDataUriResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriResponseMessage>? TryGetSelmelixDataUriResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixDataUriResponseMessage);

    }

    #endregion

    #region XML Serializer

    /// <summary>
    /// Convenient XmlSerializer extension methods for <see cref="SelmelixDataUriResponseMessage"></see>
    /// </summary>
    public static class SelmelixDataUriResponseMessageXmlSerializer
    {
        /// <summary>
        /// Initializes a new <see cref="SelmelixDataUriResponseMessage"></see>  from and XMLElement
        /// </summary>
        /// <param name="xmlElement">The XmlElement to read from.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="SelmelixDataUriResponseMessage"></see></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static SelmelixDataUriResponseMessage GetSelmelixDataUriResponseMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => new SelmelixDataUriResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Gets a <see cref="SelmelixDataUriResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="SelmelixDataUriResponseMessage"></see></returns>
        /// <exception cref="InvalidDataException">Thrown if the named XmlElement was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static SelmelixDataUriResponseMessage GetSelmelixDataUriResponseMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriResponseMessageFromElement);

        /// <summary>
        /// Gets a <see cref="SelmelixDataUriResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="SelmelixDataUriResponseMessage"></see></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static SelmelixDataUriResponseMessage? TryGetSelmelixDataUriResponseMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriResponseMessageFromElement);

        /// <summary>
        /// Gets an array of <see cref="SelmelixDataUriResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns>A read-only list of <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        /// <exception cref="InvalidDataException">Thrown if the named XmlElement was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static IReadOnlyList<SelmelixDataUriResponseMessage> GetSelmelixDataUriResponseMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriResponseMessageFromElement);

        /// <summary>
        /// Gets an array of <see cref="SelmelixDataUriResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns>A read-only list of <see cref="SelmelixDataUriResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static IReadOnlyList<SelmelixDataUriResponseMessage> TryGetSelmelixDataUriResponseMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriResponseMessageFromElement);
    }

    #endregion

    #endregion
}
