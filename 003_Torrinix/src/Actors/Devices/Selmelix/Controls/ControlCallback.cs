using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Xml.XmlSerializationExtensions;
using static System.Xml.Serialization.AsyncXmlElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace Torrinix.Actors.Devices.Selmelix.Controls
{
    /// <summary>
    /// Callback to be sent with responses.
    /// </summary>
    [XmlType("ControlCallback", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ControlCallback : IControlCallback, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// This constructor initializes an instance and its public properties.
        /// </summary>
        /// <param name="callbackType">The indicator type of the associated 2030.5 entity, e.g. `DemandResponse`. (Required)</param>
        /// <param name="callbackUri">The URI complement for the associated 2030.5 sub-entity, which is controlled by a response. This field may be omitted or empty when there is no such subordinate such as when the `indicatorType` is set to `DemandResponse`. (Required)</param>
        public ControlCallback(ControlCallbackType callbackType, string callbackUri)
        {
            CallbackType = callbackType;
            CallbackUri = callbackUri;
        }

        /// <summary>
        /// The indicator type of the associated 2030.5 entity, e.g. `DemandResponse`.
        /// 
        /// Required attribute.
        /// </summary>
        [JsonPropertyName("callbackType")]
        [XmlElement("callbackType")]
        public ControlCallbackType CallbackType
        {
            get => callbackType;
            init
            {
                callbackType = value;
            }
        }

        /// <summary>
        /// The URI complement for the associated 2030.5 sub-entity, which is controlled by a response. This field may be omitted or empty when there is no such subordinate such as when the `indicatorType` is set to `DemandResponse`.
        /// 
        /// Required attribute.
        /// </summary>
        [JsonPropertyName("callbackUri")]
        [XmlElement("callbackUri")]
        public string CallbackUri
        {
            get => callbackUri;
            init
            {
                callbackUri = value;
            }
        }

        #region Cloning Constructor

        /// <summary>
        /// This constructor clones the `original` instance, which may be assignable to its subtype, `ControlCallback`.
        /// </summary>
        /// <param name="original">The original instance</param>
        private ControlCallback(ControlCallback original)
        {
            // This copies the backing fields directly and skips the init accessors. A record's
            // with expression uses this constructor.
            callbackType = original.callbackType;
            callbackUri = original.callbackUri;
        }

        #endregion

        #region JSON Deserialization

        /// <summary>
        /// This constructor sets its public properties from the `json` element.
        /// </summary>
        /// <param name="json">A deserialized `System.Text.Json.JsonElement`. (Required)</param>
        internal ControlCallback(JsonElement json)
        {
            // This reads the same property names that ToJson writes, so a round trip keeps both
            // values. The getters used here decide what happens when a property is missing.
            CallbackType = json.GetControlCallbackType("callbackType");
            CallbackUri = json.GetString("callbackUri");
        }

        #endregion

        #region JSON Serialization

        /// <summary>
        /// This writes only the two properties, not the enclosing braces, so the caller must have
        /// opened a JSON object. The enum is written as its string name, not its number.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteStringEnum("callbackType", CallbackType);
            writer.WriteString("callbackUri", CallbackUri);
        }

        #endregion

        #region XML Deserialization

        /// <summary>
        /// This constructor sets its public properties from the `xmlElement`.
        /// </summary>
        /// <param name="xmlElement">The element to deserialize. (Required)</param>
        internal ControlCallback(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The callbackType and callbackUri elements are both looked up with defaultPrefix,
            // so both are matched with the same namespace prefix.
            CallbackType = xmlElement.GetControlCallbackTypeFromElement("callbackType", defaultPrefix, nsmgr);
            CallbackUri = xmlElement.GetStringFromElement("callbackUri", defaultPrefix, nsmgr);
        }

        #endregion

        #region XML Serialization

        async public ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Passing null as the prefix lets the writer choose or reuse the prefix bound to the
            // 2030.5 namespace. The child elements are written with null prefix and namespace and
            // land inside this start element.
            await writer.WriteStartElementAsync(null, "ControlCallback", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes have to be written before any child element. Once element content starts,
            // XmlWriter can no longer add attributes to the start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This type has no XML attributes. It returns a completed task so callers can await it
            // like the other writers without an allocation.
            return ValueTask.CompletedTask;
        }

        async public ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The element order here is callbackType then callbackUri, the same as the JSON
            // writer. Readers that depend on sequence will see this order.
            await writer.WriteStringEnumToElementAsync("callbackType", null, null, CallbackType).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("callbackUri", null, null, CallbackUri).ConfigureAwait(false);
        }

        #endregion

        #region Private Fields

        private readonly ControlCallbackType callbackType;
        private readonly string callbackUri;

        #endregion
    }

    #region JSON Deserialization Extension Methods

    /// <summary>
    /// These extension methods provide deserialization to a(n) `ControlCallback` typed instance from a `System.Text.Json.JsonElement` which is pre-decoded from a JSON response string.
    /// </summary>
    public static class ControlCallbackJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback GetControlCallback(this JsonElement element)
            => new ControlCallback(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback GetControlCallback(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetControlCallback);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback TryGetControlCallback(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetControlCallback);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlCallback> GetControlCallbackArray(this JsonElement element)
            => element.GetObjectArray(GetControlCallback);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlCallback> GetControlCallbackArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetControlCallback);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlCallback>? TryGetControlCallbackArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetControlCallback);
    }

    #endregion

    #region XML Deserialization Extension Methods

    /// <summary>
    /// These extension methods provide deserialization to a(n) `ControlCallback` typed instance from a `System.Xml.XmlElement`.
    /// </summary>
    public static class ControlCallbackXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback GetControlCallbackFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new ControlCallback(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback GetControlCallbackFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlCallbackFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlCallback TryGetControlCallbackFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlCallbackFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlCallback> GetControlCallbackArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlCallbackFromElement!);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlCallback>? TryGetControlCallbackArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlCallbackFromElement!);
    }

    #endregion
}
