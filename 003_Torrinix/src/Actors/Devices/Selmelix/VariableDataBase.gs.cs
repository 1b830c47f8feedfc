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
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    #region Types
    #region Main Class

    /// <summary>
    /// An Immutable (Read-Only) Type for working with the "VariableDataBase" Type.
    /// </summary>
    [XmlType("VariableDataBase", Namespace = "urn:ieee:std:2030.5:ns")]
    public record VariableDataBase : IVariableDataBase,
        IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        #region Private Fields

        /// <summary>
        /// Optional: stays null when no "attributeType" is given or found.
        /// </summary>
        private readonly VariableAttribute? _attribute;
        /// <summary>
        /// Fully qualified so that this IComponent resolves to the OCPP protocol type and not to
        /// another IComponent among the imported namespaces.
        /// </summary>
        private readonly Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IComponent _component;
        /// <summary>
        /// Together with the component, this field identifies which variable of the device
        /// component is meant.
        /// </summary>
        private readonly IVariable _variable;

        #endregion

        #region Public Constructors
        /// <inheritdoc cref="VariableDataBase" />
        /// <param name="variable">Original field Variable.</param>
        /// <param name="component">Original field Component.</param>
        /// <param name="attribute">Original field Attribute.</param>
        public VariableDataBase(Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IComponent component, IVariable variable, VariableAttribute? attribute = null)
        {
            // Attribute defaults to null, so callers that give only a component and a variable
            // leave it unset.
            Attribute = attribute;
            Component = component;
            Variable = variable;
        }

        #endregion

        #region Private Constructors

        /// <inheritdoc cref="JsonSerializer" />
        /// <param name="json">The Json Element to serialize.</param>
        internal VariableDataBase(JsonElement json)
        {
            // Uses the Try form because attributeType is optional. The JSON key is
            // "attributeType", not the property name Attribute.
            Attribute = json.TryGetVariableAttribute("attributeType");
            // Component and variable use the Get form because they are required, unlike the
            // attribute.
            Component = json.GetComponent("component");
            Variable = json.GetVariable("variable");
        }

        /// <inheritdoc cref="XmlDeserializer" />
        /// <param name="xmlElement">The underlying XML Element for this instance.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use ("" for no prefix).</param>
        /// <param name="nsmgr">The XML Namespace Manager to use for this instance.</param>
        internal VariableDataBase(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The XML lookup mirrors the JSON constructor: attributeType is optional, and
            // component and variable are required. All three children are looked up with the
            // default prefix and resolved through nsmgr.
            Attribute = xmlElement.TryGetVariableAttributeFromElement("attributeType", defaultPrefix, nsmgr);
            Component = xmlElement.GetComponentFromElement("component", defaultPrefix, nsmgr);
            Variable = xmlElement.GetVariableFromElement("variable", defaultPrefix, nsmgr);
        }

        #endregion

        #region JSON Serialization

        /// <inheritdoc />
        /// <param name="writer">The JsonWriter to write the Json properties to.</param>
        public virtual void ToJson(Utf8JsonWriter writer)
        {
			// The key "attributeType" must match the key the JSON constructor reads, or the
			// attribute is lost when the data is read back.
			writer.SafeWriteStringEnum("attributeType", Attribute);
			writer.WriteObject<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IComponent>("component", Component);
			writer.WriteObject<IVariable>("variable", Variable);
        }

        #endregion

        #region XML Serialization

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write this instance.</param>
        public virtual async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The method is virtual so that derived records can write their own element name. This
            // base version always writes "VariableDataBase".
            await writer.WriteStartElementAsync(null, "VariableDataBase", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before any child element is written, because an XmlWriter
            // cannot add them later.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write the Xml attributes.</param>
        public virtual async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
        }

        /// <inheritdoc />
        /// <param name="writer">The XmlWriter to use to write the XML elements.</param>
        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Children are written in the order attributeType, component, variable. The readers
            // above look each child up by name.
            await writer.SafeWriteStringEnumToElementAsync("attributeType", null, null, Attribute).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IComponent>("component", null, null, Component).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync<IVariable>("variable", null, null, Variable).ConfigureAwait(false);
        }

        #endregion

        #region Public Properties

        /// <inheritdoc />
        [JsonPropertyName("attributeType")]
        [XmlElement("attributeType")]
        public VariableAttribute? Attribute
        {
            // Null means no attribute type was given.
            get => _attribute;
            init => _attribute = value;
        }

        /// <inheritdoc />
        [JsonPropertyName("component")]
        [XmlElement("component")]
        public Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IComponent Component
        {
            get => _component;
            init => _component = value;
        }

        /// <inheritdoc />
        [JsonPropertyName("variable")]
        [XmlElement("variable")]
        public IVariable Variable
        {
            get => _variable;
            init => _variable = value;
        }


        #endregion
    }
    #endregion

    #region System.Text.Json
    /// <summary>
    /// Json Serializer Extensions/Helpers for working with the "VariableDataBase" Type.
    /// </summary>
    public static class VariableDataBaseJsonSerializer
    {
        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase GetVariableDataBase(this JsonElement element) => new VariableDataBase(element);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase GetVariableDataBase(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetVariableDataBase);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VariableDataBase? TryGetVariableDataBase(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetVariableDataBase);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableDataBase> GetVariableDataBaseArray(this JsonElement element) => element.GetObjectArray(GetVariableDataBase);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableDataBase> GetVariableDataBaseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetVariableDataBase);

        /// <summary>
        /// Auto Generated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VariableDataBase>? TryGetVariableDataBaseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetVariableDataBase);
    }
    #endregion

    #endregion
}
