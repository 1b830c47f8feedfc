/*
 * Carries one GetVariableData entry as a record whose data and parsing all live in
 * VariableDataBase. Each constructor here passes its arguments unchanged to the matching base
 * constructor. The JSON and XML constructors are internal and are reached through the
 * GetVariableDataJsonSerializer and GetVariableDataXmlSerializer extension methods.
 */
using System.Xml.Serialization;
using System.Xml;
using Torrinix.Graph;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines <c>sequence GetVariableData</c>.
/// </summary>
/// <remarks>
/// <list type="bullet">
/// <item><c>QName</c> = <c>urn:ieee:std:2030.5:ns:GetVariableData</c></item>
/// </list>
/// </remarks>
[XmlType("GetVariableData", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetVariableData : VariableDataBase, IGetVariableData
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(GetVariableData);

    /// <summary>
    /// Builds an entry from an in-memory component and variable. If attribute is left out, null is
    /// passed to the base.
    /// </summary>
    public GetVariableData(Protocol.OCPP.IComponent component, IVariable variable, VariableAttribute? attribute = default)
        : base(component, variable, attribute)
    {

    }

    internal GetVariableData(JsonElement json)
        : base(json)
    {
    }

    internal GetVariableData(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    /* Copy constructor */

    private GetVariableData(GetVariableData original)
        : base(original)
    {
    }

    /// <summary>
    /// Wraps the base member text in the type name. If PrintMembers appends "X = 1" and returns
    /// true, the result is "GetVariableData { X = 1 }"; if it returns false, the result is
    /// "GetVariableData { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetVariableData { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc cref="PrintMembers"/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(GetVariableData other) => object.ReferenceEquals(this, other) || base.Equals(other);
}
