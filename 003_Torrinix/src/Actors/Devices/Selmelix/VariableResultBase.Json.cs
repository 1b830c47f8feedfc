/*
 * Reads a variable result from the JSON properties attributeType, component and variable, and
 * writes them back under the same names.
 */
using System;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

    public partial record VariableResultBase
    {
        /// <summary>
        /// The attribute uses the Try reader, matching its nullable type; component and variable
        /// use the required Get readers.
        /// </summary>
        internal VariableResultBase(JsonElement json) : this(
            attribute: json.TryGetVariableAttribute("attributeType"),
            component: json.GetComponent("component"),
            variable: json.GetVariable("variable"))
        { }

        public virtual void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            writer.SafeWriteStringEnum("attributeType", this.Attribute);
            writer.WriteObject("component", this.Component);
            writer.WriteObject("variable", this.Variable);
        }
    }
}
