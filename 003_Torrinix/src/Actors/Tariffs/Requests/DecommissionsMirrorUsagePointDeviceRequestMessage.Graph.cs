using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Provides the attributes necessary to serialize this C# type to a Json stream
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DecommissionTariffRequestMessage")]
public sealed record DecommissionTariffRequestMessage : RequestMessage<ITariffRequest>, IDecommissionTariffRequestMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(DecommissionTariffRequestMessage);

    /// <inheritdoc/>
    public DecommissionTariffRequestMessage(IMessage correlation, Guid actorId, ITariffRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes an instance of type <see cref="DecommissionTariffRequestMessage"/> from a JSON stream.
    /// </summary>
    /// <param name="json">The JSON stream to use to initialize the underlying instance of <see cref="DecommissionTariffRequestMessage"/></param>
    internal DecommissionTariffRequestMessage(JsonElement json)
        : base(TariffRequestJsonSerializer.GetTariffRequest(json, "request"), json)
    {
    }

    /// <summary>
    /// Initializes an instance of type <see cref="DecommissionTariffRequestMessage"/> from an XML document
    /// that uses the default namespace of urn:ieee:std:2030.5:ns
    /// </summary>
    /// <param name="xmlElement">The XML element that contains data to use to initialize the top-level properties of <see cref="DecommissionTariffRequestMessage"/></param>
    /// <param name="defaultPrefix">The prefix to use if none is specified as part of the element's field name</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> object to use as a lookup table to resolve full namespace names</param>
    internal DecommissionTariffRequestMessage(XmlElement xmlElement,
                                       string defaultPrefix,
                                       XmlNamespaceManager nsmgr)
        : base(TariffRequestXmlSerializer.GetTariffRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
    
    #region IJsonSerialize
    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no members of its own to the JSON, so it writes only what the base
        // request message writes. The nested tariff request is read back from the "request"
        // property by the JSON constructor, so the base output must keep that property name for a
        // round trip to work.
        base.ToJson(writer);
    }
    #endregion

    #region IXmlSerialize
    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace here must stay identical to the XmlType attribute on this
        // record. Readers that locate this message by its name in the urn:ieee:std:2030.5:ns
        // namespace will not find it if either value changes. Passing a null prefix leaves the
        // choice of prefix to the writer.
        await writer.WriteStartElementAsync(null, "DecommissionTariffRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element. XmlWriter cannot add an
        // attribute to an element once content has started, so this call must stay ahead of the
        // element writes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The child elements must include a "request" element. The XML constructor reads the
        // nested tariff request back from an element of that name.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above. Every start must be paired with an end, or the
        // enclosing document is left unbalanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    #region IIdentifiedObject
    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Tariffs/Requests/DecommissionTariff";
    #endregion

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new DecommissionTariffNotificationMessage(this, response, targetActorId);
}

/// <summary>
/// Provides a collection of convenience extension methods for the instance of type <see cref="DecommissionTariffRequestMessage"/>.
/// </summary>
public static class DecommissionTariffRequestMessageJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> JSON stream to the target <see cref="DecommissionTariffRequestMessage"/> C# object.
    /// </summary>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DecommissionTariffRequestMessage GetDecommissionTariffRequestMessage(this JsonElement element) =>
        new DecommissionTariffRequestMessage(element);

    /// <summary>
    /// Converts a child property stream of a <see cref="JsonElement"/> JSON stream to the target <see cref="DecommissionTariffRequestMessage"/> C# object.
    /// </summary>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DecommissionTariffRequestMessage GetDecommissionTariffRequestMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static (e) => e.GetDecommissionTariffRequestMessage());

    /// <summary>
    /// Converts a child property stream of a <see cref="JsonElement"/> JSON stream to the target <see cref="DecommissionTariffRequestMessage"/> C# object.
    /// </summary>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DecommissionTariffRequestMessage TryGetDecommissionTariffRequestMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static (e) => e.GetDecommissionTariffRequestMessage());

    /// <summary>
    /// Converts a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="DecommissionTariffRequestMessage"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DecommissionTariffRequestMessage> GetDecommissionTariffRequestMessageArray(this JsonElement element) =>
        element.GetObjectArray(static (e) => e.GetDecommissionTariffRequestMessage());

        /// <summary>
    /// Converts a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="DecommissionTariffRequestMessage"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DecommissionTariffRequestMessage> GetDecommissionTariffRequestMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static (e) => e.GetDecommissionTariffRequestMessage());

    /// <summary>
    /// Attempts to get a child property and convert it to a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="DecommissionTariffRequestMessage"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DecommissionTariffRequestMessage> TryGetDecommissionTariffRequestMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static (e) => e.GetDecommissionTariffRequestMessage());

}
