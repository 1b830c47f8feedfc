using System;
using System.Collections.Generic;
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
    /// IAddEdgeDevice response message.
    /// </summary>
    [XmlType(TypeName = "AddEdgeDeviceResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddEdgeDeviceResponseMessage : ResponseMessage<IEdgeDevice>, IAddEdgeDeviceResponseMessage
    {
        #region Overrides of AbstractObject

        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(AddEdgeDeviceResponseMessage);
 
        #endregion

        #region Constructors

        #region Private Constructors

        /// <summary>
        /// Reached only through ForException. It produces a reply holding the request and its error
        /// with no edge device result.
        /// </summary>
        private AddEdgeDeviceResponseMessage(IRequestMessage request, RequestException error)
            : base(request, error)
        {
        }

        #endregion

        /// <summary>
        /// Constructor for success responses.
        /// </summary>
        public AddEdgeDeviceResponseMessage(IRequestMessage request, IEdgeDevice result, bool? hasMore = null)
            : base(request, result, hasMore)
        {
        }

        /// <summary>
        /// Constructor for exception responses.
        /// </summary>
        public static AddEdgeDeviceResponseMessage ForException(RequestMessage request, RequestException e) => new AddEdgeDeviceResponseMessage(request, e);

        /// <summary>
        /// Constructor from a JSON element.
        /// </summary>
        internal AddEdgeDeviceResponseMessage(JsonElement json)
            : base(EdgeDeviceJsonSerializer.TryGetEdgeDevice(json, "result")!, json)
        {
        }

        /// <summary>
        /// Constructor from an XML element.
        /// </summary>
        internal AddEdgeDeviceResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(EdgeDeviceXmlSerializer.TryGetEdgeDeviceFromElement(xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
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
            // The element name and namespace must stay in step with the XmlType attribute above,
            // or the XML reader will not match the element when it deserializes.
            await writer.WriteStartElementAsync(null, "AddEdgeDeviceResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes go first, because XmlWriter throws once child content has been written to
            // the open element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // The base class writes the child elements, including the result or error.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // This balances the start element above, so sibling messages written by the same
            // writer stay siblings.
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
            // The output has the record-style shape "AddEdgeDeviceResponseMessage { ... }" using
            // this type's name.
            var builder = new StringBuilder();
            builder.Append("AddEdgeDeviceResponseMessage");
            builder.Append(@" { ");
            // The padding space is added only when PrintMembers reports that it wrote something,
            // giving "{ }" for an empty member list.
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();
 
        /// <inheritdoc />
        public bool Equals(AddEdgeDeviceResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
 
        #endregion

        #endregion

        #endregion

        #region Private Constructors

        /// <summary>
        /// Used by "with" expressions on this sealed record. The base class copies all state.
        /// </summary>
        private AddEdgeDeviceResponseMessage(AddEdgeDeviceResponseMessage original) : base(original)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/AddEdgeDevice";

        #endregion
    }

    #endregion

    #region Serializers

    #region JSON Serializer

    /// <summary>
    /// Convenient JsonSerializer extension methods for <see cref="AddEdgeDeviceResponseMessage"></see>
    /// </summary>
    public static class AddEdgeDeviceResponseMessageJsonSerializer
    {
        /// <summary>
        /// Initializes a new <see cref="AddEdgeDeviceResponseMessage"></see>  from a JSON element
        /// </summary>
        /// <param name="element">The JSON element to read from.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEdgeDeviceResponseMessage GetAddEdgeDeviceResponseMessage(this JsonElement element) => new AddEdgeDeviceResponseMessage(element);

        /// <summary>
        /// Gets a <see cref="AddEdgeDeviceResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="AddEdgeDeviceResponseMessage"></see>.</returns>
        /// <remarks>The may return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEdgeDeviceResponseMessage? GetAddEdgeDeviceResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddEdgeDeviceResponseMessage);

        /// <summary>
        /// Gets a <see cref="AddEdgeDeviceResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="AddEdgeDeviceResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEdgeDeviceResponseMessage? TryGetAddEdgeDeviceResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddEdgeDeviceResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="AddEdgeDeviceResponseMessage"></see> from a JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <returns>The deserialzied <see cref="AddEdgeDeviceResponseMessage"></see>.</returns>
        /// <remarks>May return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEdgeDeviceResponseMessage>? GetAddEdgeDeviceResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetAddEdgeDeviceResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="AddEdgeDeviceResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="AddEdgeDeviceResponseMessage"></see>.</returns>
        /// <remarks>May return <see langword="null"/>.</remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEdgeDeviceResponseMessage>? GetAddEdgeDeviceResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddEdgeDeviceResponseMessage);

        /// <summary>
        /// Gets an array of <see cref="AddEdgeDeviceResponseMessage"></see> from a named JSON element
        /// </summary>
        /// <param name="element">The parent JSON element to read from.</param>
        /// <param name="propertyName">The name of the JSON property to find from within the parent.</param>
        /// <returns>The deserialzied <see cref="AddEdgeDeviceResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEdgeDeviceResponseMessage>? TryGetAddEdgeDeviceResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddEdgeDeviceResponseMessage);

    }

    #endregion

    #endregion
}
