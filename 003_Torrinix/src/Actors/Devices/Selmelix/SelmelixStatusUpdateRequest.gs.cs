#nullable enable
#pragma warning disable CS0114

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Actors;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    #region Types
    #region Main Class

    /// <summary>
    /// An Immutable (Read-Only) Type for working with the "SelmelixStatusUpdateRequest" Type.
    /// </summary>
    [XmlType("SelmelixStatusUpdateRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixStatusUpdateRequest : ISelmelixStatusUpdateRequest,
        IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        #region Private Fields

        /// <summary>
        /// Record equality and hashing run over this field, so two requests are equal only when
        /// their Status values are equal by the status type's own Equals.
        /// </summary>
        private readonly ISelmelixDeviceStatus _status;

        #endregion

        #region Public Constructors
        /// <inheritdoc cref="SelmelixStatusUpdateRequest" />
        /// <param name="status">Original field Status.</param>
        public SelmelixStatusUpdateRequest(ISelmelixDeviceStatus status)
        {
            // Goes through the init accessor so every constructor fills the one backing field the
            // same way. A `with` copy keeps this field unless Status is set again.
            Status = status;
        }

        #endregion

        #region Private Constructors

        /// <inheritdoc cref="JsonSerializer" />
        /// <param name="json">The Json Element to serialize.</param>
        internal SelmelixStatusUpdateRequest(JsonElement json)
        {
            // The JSON key "status" must stay the same as the key written in ToJson and the name
            // in JsonPropertyName. Otherwise output from this type can no longer be read back in.
            Status = json.GetSelmelixDeviceStatus("status");
        }

        /// <inheritdoc cref="XmlDeserializer" />
        /// <param name="xmlElement">The underlying XML Element for this instance.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use ("" for no prefix).</param>
        /// <param name="nsmgr">The XML Namespace Manager to use for this instance.</param>
        internal SelmelixStatusUpdateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The child is looked up with an empty prefix, and the namespace is resolved through
            // nsmgr. The element name "status" must stay the same as the name written in
            // WriteXmlElementsAsync and the name in XmlElement.
            Status = xmlElement.GetSelmelixDeviceStatusFromElement("status", "", nsmgr);
        }

        #endregion

        #region JSON Serialization

        /// <inheritdoc />
        /// <param name="writer">The JsonWriter to write the Json properties to.</param>
        public void ToJson(Utf8JsonWriter writer)
        {
			// Written as the nullable interface type because Status is declared nullable. The
			// object handed in here may be a derived status type.
			writer.WriteObject<ISelmelixDeviceStatus?>("status", Status);
        }

        #endregion

        #region XML Serialization

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write this instance.</param>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root element is written in the IEEE 2030.5 namespace with no explicit prefix, so
            // the writer decides how the namespace is declared. This name and namespace must match
            // the XmlType attribute on the record.
            await writer.WriteStartElementAsync(null, "SelmelixStatusUpdateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes have to be written straight after the start tag. An XmlWriter cannot add
            // attributes once a child element has been written, so this call must stay before the
            // elements call.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Child elements go in after the attributes and before the end tag, so they end up
            // nested inside SelmelixStatusUpdateRequest.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the element opened above. Leaving it out would leave the document unbalanced
            // for anything written after it.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write the Xml attributes.</param>
        public async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
        }

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write the XML elements.</param>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The element name passed here is the one the XML constructor reads back. Both null
            // arguments mean no extra prefix and no extra namespace are given for this child.
            await writer.WriteObjectToElementAsync<ISelmelixDeviceStatus>("status", null, null, Status).ConfigureAwait(false);
        }

        #endregion

        #region Public Properties

        /// <inheritdoc />
        [JsonPropertyName("status")]
        [XmlElement("status")]
        public ISelmelixDeviceStatus? Status
        {
            // Returns the stored status as it is. No copy or check is made.
            get => _status;
            // Only an object initializer, a constructor or a `with` expression can set this, so
            // the instance stays read-only once it is built.
            init => _status = value;
        }


        #endregion
    }
    #endregion

    #region System.Text.Json
    /// <summary>
    /// Json Serializer Extensions/Helpers for working with the "SelmelixStatusUpdateRequest" Type.
    /// </summary>
    public static class SelmelixStatusUpdateRequestJsonSerializer
    {
        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest GetSelmelixStatusUpdateRequest(this JsonElement element) => new SelmelixStatusUpdateRequest(element);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest GetSelmelixStatusUpdateRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixStatusUpdateRequest);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest? TryGetSelmelixStatusUpdateRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixStatusUpdateRequest);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateRequest> GetSelmelixStatusUpdateRequestArray(this JsonElement element) => element.GetObjectArray(GetSelmelixStatusUpdateRequest);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateRequest> GetSelmelixStatusUpdateRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixStatusUpdateRequest);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateRequest>? TryGetSelmelixStatusUpdateRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixStatusUpdateRequest);
    }
    #endregion

    #region System.Xml.Serialization
    /// <summary>
    /// Xml Serializer Extensions/Helpers for working with the "SelmelixStatusUpdateRequest" Type.
    /// </summary>
    public static class SelmelixStatusUpdateRequestXmlSerializer
    {
        /// <summary>
        /// Grabs a <see cref="SelmelixStatusUpdateRequest"/> object directly from the current element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest GetSelmelixStatusUpdateRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new SelmelixStatusUpdateRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Grabs a <see cref="SelmelixStatusUpdateRequest" /> from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent element to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest GetSelmelixStatusUpdateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<SelmelixStatusUpdateRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateRequestFromElement);

        /// <summary>
        /// Tries to grab a <see cref="SelmelixStatusUpdateRequest" /> from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent element to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateRequest? TryGetSelmelixStatusUpdateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<SelmelixStatusUpdateRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateRequestFromElement);

        /// <summary>
        /// Grabs an array of <see cref="SelmelixStatusUpdateRequest" />s from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent elements to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateRequest> GetSelmelixStatusUpdateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<SelmelixStatusUpdateRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateRequestFromElement);

        /// <summary>
        /// Grabs an array of <see cref="SelmelixStatusUpdateRequest" />s from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent elements to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateRequest>? TryGetSelmelixStatusUpdateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<SelmelixStatusUpdateRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateRequestFromElement);

    }

    #endregion

    #endregion
}
