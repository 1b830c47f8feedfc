using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// The various response message types.
    /// </summary>
    [XmlType("HesApplicationResponse", Namespace = "urn:ieee:std:2030.5:ns")]
    public abstract record HesApplicationResponse : IHesApplicationResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <inheritdoc cref="IHesApplicationResponse.Type" />
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public abstract HesApplicationResponseType Type { get; }

        /// <inheritdoc cref="IHesApplicationResponse.InstallationId" />
        [JsonPropertyName("installationId")]
        [XmlElement("installationId")]
        public Guid InstallationId { get; init; }

    #region IGraphSerializable, IXmlSerialize, IJsonSerialize
    /// <summary>
    /// Instantiate a <see cref="HesApplicationResponse"/>.
    /// </summary>
    /// <param name="installationId">The installation id to use for this response.</param>
    protected HesApplicationResponse(Guid installationId)
    {
        this.InstallationId = installationId;
    }

    /// <summary>
    /// Deserialize a JSON element into a <see cref="HesApplicationResponse"/>.
    /// </summary>
    /// <param name="json">The element to deserialize.</param>
    protected HesApplicationResponse(JsonElement json)
    {
        // Type is abstract and read here from the base constructor, so a subclass getter must
        // return a constant and not read subclass fields, which are not assigned until this
        // constructor returns.
        if (json.GetHesApplicationResponseType("type") != this.Type)
        {
            // A payload whose discriminator names a different response type is rejected instead of
            // being read into the wrong concrete record.
            throw new JsonException("Invalid discriminator specified.");
        }
                
        // The discriminator is checked before the id is read, so a mismatched payload fails on the
        // type and never reaches the installation id.
        this.InstallationId = json.GetGuid("installationId");
    }

    /// <summary>
    /// Deserialize a XmlElement into a <see cref="HesApplicationResponse"/>.
    /// </summary>
    /// <param name="xmlElement">The element to deserialize.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for resolving namespaces.</param>
    /// <exception cref="JsonException">Thrown when there is an unexpected condition when parsing the element.</exception>
    protected HesApplicationResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The discriminator and installationId are both looked up with defaultPrefix, so "type"
        // and "installationId" are resolved against the same prefix.
        if (xmlElement.GetHesApplicationResponseTypeFromElement("type", defaultPrefix, nsmgr) != this.Type)
        {
            // XML parsing reports a discriminator mismatch with the same JsonException type as the
            // JSON path, so callers can catch one exception type for both formats.
            throw new JsonException("Invalid discriminator specified.");
        }

        this.InstallationId = xmlElement.GetGuidFromElement("installationId", defaultPrefix, nsmgr);
    }

    /// <inheritdoc cref="IGraphSerializable.ToJson" />
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        // JSON writes installationId before type; the JSON constructor looks both up by name, so
        // this order does not have to match any read order.
        writer.WriteGuid("installationId", this.InstallationId);
        writer.WriteStringEnum("type", this.Type);
    }

    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync" />
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element is always HesApplicationResponse in the IEEE 2030.5 namespace, so the
        // concrete type is carried only by the "type" child element, not by the element name.
        await writer.WriteStartElementAsync(null, "HesApplicationResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because an XmlWriter accepts attributes
        // only while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
        
    /// <inheritdoc cref="IXmlSerialize.WriteXmlAttributesAsync" />
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The base type has no attributes; subclasses that override this must write them here,
        // before any element is written.
        return ValueTask.CompletedTask;
    }

    /// <inheritdoc cref="IXmlSerialize.WriteXmlElementsAsync" />
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Passing null prefix and namespace leaves the child elements in the namespace inherited
        // from the root start element.
        await writer.WriteGuidToElementAsync("installationId", null, null, this.InstallationId).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("type", null, null, this.Type).ConfigureAwait(false);
    }
    #endregion

    #region Formatting
        /// <inheritdoc cref="System.Object.ToString"/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("HesApplicationResponse");
            builder.Append(" { ");
            // PrintMembers returns whether anything was written; the extra space only keeps "{ ...
            // }" balanced when members follow.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Builds up a stringified representation of the members of the <see cref="HesApplicationResponse" />.
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder" /> to use.</param>
        /// <returns>true if any members were printed; false if no members were printed.</returns>
        protected virtual bool PrintMembers(StringBuilder builder)
        {
            // Guards against stack overflow when derived PrintMembers overrides recurse through
            // nested members.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("InstallationId = ");
            builder.Append(this.InstallationId.ToString());
            builder.Append(", Type = ");
            builder.Append(this.Type.ToString());
            return true;
        }
    #endregion

    #region IEquatable
        /// <inheritdoc cref="object.GetHashCode" />
        public override int GetHashCode()
        {
            // Type is not hashed, so two responses of the same concrete type and installation id
            // share a hash whatever Type returns; derived records must fold in their own members.
            return (EqualityContract.GetHashCode() * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(this.InstallationId);
        }

        /// <inheritdoc cref="IEquatable{HesApplicationResponse}.Equals(HesApplicationResponse)"/>
        public virtual bool Equals(HesApplicationResponse? other)
        {
            // Reference equality short-circuits first; otherwise records of different runtime
            // types never compare equal, even with the same installation id.
            return (object)this == other || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<Guid>.Default.Equals(this.InstallationId, other.InstallationId));
        }

        /// <summary>
        /// The copy constructor.
        /// </summary>
        /// <param name="original">The original to copy from.</param>
        protected HesApplicationResponse(HesApplicationResponse original)
        {
            // Only the installation id is copied here; Type is computed by each subclass and so
            // needs no copying.
            this.InstallationId = original.InstallationId;
        }
    #endregion
    }

    /// <summary>
    /// Contains extensions for serializing the <see cref="HesApplicationResponse"/> type from a <see cref="JsonElement" />.
    /// </summary>
    public static class HesApplicationResponseJsonSerializer
    {

        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/> instance from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The deserialized <see cref="HesApplicationResponse"/>.</returns>
        public static HesApplicationResponse GetHesApplicationResponse(this JsonElement element)
        {
            // The discriminator is read once to choose the concrete reader, and each concrete
            // constructor reads and checks it again.
            return element.GetHesApplicationResponseType("type") switch {
                HesApplicationResponseType.ControlResponse => element.GetHesApplicationControlResponse(),
                HesApplicationResponseType.ControlStatusChanged => element.GetHesApplicationControlStatusChangedResponse(),
                HesApplicationResponseType.EchoResponse => element.GetHesApplicationEchoResponse(),
                HesApplicationResponseType.GetControlsResponse => element.GetHesApplicationGetControlsResponse(),
                HesApplicationResponseType.HesApplicationGetControlSummaryResponse => element.GetHesApplicationGetControlSummaryResponse(),
                HesApplicationResponseType.HeartbeatResponse => element.GetHesApplicationInstallationHeartbeatResponse(),
                HesApplicationResponseType.HesApplicationListControlSummaryResponse => element.GetHesApplicationListControlSummaryResponse(),
                _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetHesApplicationResponseType("type")}'.")
            };
        }

        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/>? property value from a <see cref="JsonElement" /> object.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationResponse? GetHesApplicationResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplicationResponse!);
        
        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/>? property value from a <see cref="JsonElement" /> object, when it exists.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationResponse? TryGetHesApplicationResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplicationResponse!);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationResponse}"/> from a <see cref="JsonElement" />.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>The deserialized <see cref="IReadOnlyList{HesApplicationResponse}"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationResponse> GetHesApplicationResponseArray(this JsonElement element) => element.GetObjectArray(GetHesApplicationResponse);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationResponse}"/>? property value from a <see cref="JsonElement" /> object.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationResponse> GetHesApplicationResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplicationResponse);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationResponse}"/> property value from a <see cref="JsonElement" /> object, when it exists.
        /// </summary>
        /// <param name="element">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, an empty array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationResponse> TryGetHesApplicationResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationResponse);
    }


    /// <summary>
    /// Contains extensions for serializing the <see cref="HesApplicationResponse"/> type to and from an <see cref="XmlElement" />.
    /// </summary>
    public static class HesApplicationResponseXmlSerializer
    {
        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/> instance from a <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">The element.</param>
        /// <param name="defaultPrefix">The default prefix used for resolving namespaces, if not provided then 'ns' will be the default.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for resolving namespaces, if not provided then one will be created using 'ns' as the default, and 'urn:ieee:std:2030.5:ns' for the namespace.</param>
        /// <returns>The deserialized <see cref="HesApplicationResponse"/>.</returns>
        public static HesApplicationResponse GetHesApplicationResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Null defaultPrefix falls back to "ns" everywhere; a null nsmgr is replaced only for
            // this discriminator lookup and is passed to the concrete readers still null, leaving
            // them to build their own.
            return xmlElement.GetHesApplicationResponseTypeFromElement("type", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch {
                HesApplicationResponseType.ControlResponse => xmlElement.GetHesApplicationControlResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.ControlStatusChanged => xmlElement.GetHesApplicationControlStatusChangedResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.EchoResponse => xmlElement.GetHesApplicationEchoResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.GetControlsResponse => xmlElement.GetHesApplicationGetControlsResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.HesApplicationGetControlSummaryResponse => xmlElement.GetHesApplicationGetControlSummaryResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.HeartbeatResponse => xmlElement.GetHesApplicationInstallationHeartbeatResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                HesApplicationResponseType.HesApplicationListControlSummaryResponse => xmlElement.GetHesApplicationListControlSummaryResponseFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr),
                var h => throw new JsonException($"Invalid virtual discriminator: '{h}'.")
            };
        }

        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/>? property value from a <see cref="XmlElement" /> object.
        /// </summary>
        /// <param name="xmlElement">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="defaultPrefix">The default prefix used for resolving namespaces, if not provided then 'ns' will be the default.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for resolving namespaces, if not provided then one will be created using 'ns' as the default, and 'urn:ieee:std:2030.5:ns' for the namespace.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationResponse GetHesApplicationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationResponseFromElement);

        /// <summary>
        /// Gets a <see cref="HesApplicationResponse"/>? property value from a <see cref="XmlElement" /> object, when it exists.
        /// </summary>
        /// <param name="xmlElement">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="defaultPrefix">The default prefix used for resolving namespaces, if not provided then 'ns' will be the default.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for resolving namespaces, if not provided then one will be created using 'ns' as the default, and 'urn:ieee:std:2030.5:ns' for the namespace.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationResponse? TryGetHesApplicationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationResponseFromElement);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationResponse}"/> from a <see cref="XmlElement" />.
        /// </summary>
        /// <param name="xmlElement">The element.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="defaultPrefix">The default prefix used for resolving namespaces, if not provided then 'ns' will be the default.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for resolving namespaces, if not provided then one will be created using 'ns' as the default, and 'urn:ieee:std:2030.5:ns' for the namespace.</param>
        /// <returns>The deserialized <see cref="IReadOnlyList{HesApplicationResponse}"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationResponse> GetHesApplicationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationResponseFromElement);

        /// <summary>
        /// Gets an <see cref="IReadOnlyList{HesApplicationResponse}"/>? property value from a <see cref="XmlElement" /> object.
        /// </summary>
        /// <param name="xmlElement">The element containing the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="defaultPrefix">The default prefix used for resolving namespaces, if not provided then 'ns' will be the default.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for resolving namespaces, if not provided then one will be created using 'ns' as the default, and 'urn:ieee:std:2030.5:ns' for the namespace.</param>
        /// <returns>The property value, if it exists and is not a JSON null value; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationResponse> TryGetHesApplicationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationResponseFromElement);
    }
}
