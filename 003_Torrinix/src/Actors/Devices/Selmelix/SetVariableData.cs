/*
 * Models one variable assignment as an immutable record: the component, variable and optional
 * attribute handled by VariableDataBase, plus the string AttributeValue to set. It can be built
 * from values, from a JSON element or from an XML element, and written back to either format.
 * Every read and write step runs the base class first and then handles attributeValue. Equality,
 * hashing, printing and copying are written out in the record pattern, each chaining to the base
 * before adding AttributeValue.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetVariableData")]
public sealed record SetVariableData : VariableDataBase, ISetVariableData
{
    public SetVariableData(string attributeValue, IComponent component, IVariable variable, VariableAttribute? attribute = null) : base(component, variable, attribute)
    {
        AttributeValue = attributeValue;
    }
    internal SetVariableData(JsonElement json) : base(json)
    {
        AttributeValue = json.GetString("attributeValue");
    }
    internal SetVariableData(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        AttributeValue = xmlElement.GetStringFromElement("attributeValue", defaultPrefix, nsmgr);
    }
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes its properties first, so attributeValue follows them inside the same
        // JSON object, which the caller must already have opened.
        base.ToJson(writer);
        writer.WriteString("attributeValue", AttributeValue);
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named SetVariableData in the 2030.5 namespace, matching the XmlType
        // attribute on the record. XmlWriter requires attributes before any child content, hence
        // attributes are written before elements.
        await writer.WriteStartElementAsync(null, "SetVariableData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("attributeValue", null!, null!, AttributeValue).ConfigureAwait(false);
    }
    [JsonPropertyName("attributeValue")]
    [XmlElement("attributeValue")]
    public string AttributeValue { get; init; }
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(SetVariableData));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        // PrintMembers always returns true because AttributeValue is printed unconditionally. If
        // the base prints nothing, a value of "42" makes ToString give SetVariableData {
        // AttributeValue = 42 }.
        builder.Append("AttributeValue = ");
        builder.Append(AttributeValue);
        return true;
    }
    public override int GetHashCode()
    {
        int hashCode = base.GetHashCode();
        unchecked
        {
            // The base hash h becomes h * -1521134295 + hash(AttributeValue); unchecked lets the
            // multiply wrap on overflow instead of throwing.
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AttributeValue!);
        }
        return hashCode;
    }
    public bool Equals(SetVariableData? other)
    {
        return (object)this == other || ((base.Equals(other) && EqualityComparer<string>.Default.Equals(AttributeValue, other!.AttributeValue)))
            ;
    }
    private SetVariableData(SetVariableData original) : base(original !)
    {
        AttributeValue = original.AttributeValue;
    }
}
