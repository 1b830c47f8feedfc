/*
 * Record holding a component, a variable and an optional attribute, serialized in JSON and XML
 * under the names attributeType, component and variable.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "VariableResultBase")]
    public partial record VariableResultBase : IVariableResultBase, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Attribute comes last and defaults to null, so callers may leave it out; component and
        /// variable must be given.
        /// </summary>
        public VariableResultBase(IComponent component, IVariable variable, VariableAttribute? attribute = default)
        {
            this.Attribute = attribute;
            this.Component = component;
            this.Variable = variable;
        }

        /// <summary>
        /// The C# name Attribute serializes as attributeType in both JSON and XML.
        /// </summary>
        [JsonPropertyName("attributeType")]
        [XmlElement("attributeType")]
        public VariableAttribute? Attribute { get; init; }

        [JsonPropertyName("component")]
        [XmlElement("component")]
        public IComponent Component { get; init; }

        [JsonPropertyName("variable")]
        [XmlElement("variable")]
        public IVariable Variable { get; init; }
    }
}
