/*
 * Carries the outcome of setting one variable: the component, variable and optional attribute held
 * by VariableResultBase, plus the SetVariableStatus that was reported. Each constructor runs the
 * base constructor first, so the shared members are read from JSON or XML before the status.
 * Serialization extends the base in the same order. ToJson and WriteXmlElementsAsync write the
 * base members and then 'attributeStatus'. ToXmlAsync wraps the attributes and elements in a
 * SetVariableResult element. Equality, hashing and ToString likewise combine the base's result
 * with the status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType("SetVariableResult", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetVariableResult : VariableResultBase, ISetVariableResult
{
    private readonly SetVariableStatus _attributeStatus;

    public SetVariableResult(SetVariableStatus attributeStatus, IComponent component, IVariable variable,
        VariableAttribute? attribute = default) : base(component, variable, attribute)
    {
        AttributeStatus = attributeStatus;
    }

    internal SetVariableResult(JsonElement json) : base(json)
    {
        // Runs after base(json) has read the shared properties. The status has to be under the
        // 'attributeStatus' property.
        AttributeStatus = json.GetSetVariableStatus("attributeStatus");
    }


    internal SetVariableResult(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement,
        defaultPrefix,
        nsmgr)
    {
        // Passes this constructor's defaultPrefix when reading the status
        // element.
        AttributeStatus =
            xmlElement.GetSetVariableStatusFromElement("attributeStatus", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The status is written as an enum string after the base properties, so base members
        // always come first in the JSON.
        writer.WriteStringEnum("attributeStatus", AttributeStatus);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SetVariableResult", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // WriteXmlAttributesAsync is not overridden here, so the inherited version runs, and it
        // must come before any child element.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The status element comes after the base's children, in the same order as in the JSON
        // output.
        await writer.WriteStringEnumToElementAsync("attributeStatus", null, null, AttributeStatus)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     status reported by a Charging Station after performing a 'SetVariables' command.
    /// </summary>
    [XmlElement("attributeStatus")]
    [JsonPropertyName("attributeStatus")]
    public SetVariableStatus AttributeStatus
    {
        get => _attributeStatus;
        init => _attributeStatus = value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(SetVariableResult));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The ", " separator is added only when the base printed something, so there is no leading
        // comma otherwise.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append(nameof(AttributeStatus));
        builder.Append(" = ");
        builder.Append(AttributeStatus.ToString());
        // Always returns true because the status is always printed, giving text like
        // 'SetVariableResult { <base members>, AttributeStatus = <status> }'.
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Multiplying the base hash by a large odd constant mixes it with the status hash. For
        // example, base 2 and status 5 give -3042268590 + 5, which wraps in the default unchecked
        // context to 1252698711.
        return base.GetHashCode() * -1521134295 +
               EqualityComparer<SetVariableStatus>.Default.GetHashCode(_attributeStatus);
    }

    /// <inheritdoc />
    public bool Equals(SetVariableResult? other)
    {
        // Returns true at once for the same instance. Otherwise && makes sure the statuses are
        // compared only after base.Equals has succeeded.
        return ReferenceEquals(this, other) || (base.Equals(other) &&
                                                EqualityComparer<SetVariableStatus>.Default.Equals(
                                                    _attributeStatus, other._attributeStatus));
    }
}
