using System;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Filters.Expressions.Serialization;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1194:Implement exception constructors.", Justification = "<Pending>")]
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ParameterExpression")]
public sealed class ParameterExpression : Expression, IParameterExpression, IEquatable<ParameterExpression>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterExpression"/> class.
    /// </summary>
    /// <param name="expression">The expression.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    public ParameterExpression(System.Linq.Expressions.ParameterExpression expression) : base(expression)
    {
        // Reads expression.Type and expression.Name directly, so a null expression throws here.
        Type = expression.Type;
        Name = expression.Name;
    }

    /// <inheritdoc />
    public override System.Linq.Expressions.Expression ToExpression()
    {
        // Every call returns a new LINQ parameter object; a lambda built from two separate calls
        // will not see them as the same parameter even with equal names.
        return System.Linq.Expressions.Expression.Parameter(Type, Name);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterExpression"/> class.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="name">The name.</param>
    public ParameterExpression(Type type, string? name = null)
    {
        // A null name is allowed and is kept as null, matching an unnamed LINQ parameter.
        Name = name;
        Type = type;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterExpression"/> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal ParameterExpression(JsonElement json) : base(json)
    {
        // The name is optional and may come back null; the type is read with GetType and is
        // treated as required.
        Name = json.TryGetString("name");
        Type = json.GetType("type");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterExpression"/> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal ParameterExpression(XmlElement xmlElement,
        // ReSharper disable once SuggestBaseTypeForParameter
        string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement, defaultPrefix, nsmgr)
    {
        // Same optional-name, required-type rule as the JSON constructor, so both formats accept
        // the same inputs.
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
        Type = xmlElement.GetTypeFromElement("type", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields go first, then name and type; SafeWriteString is used because Name may be
        // null.
        base.ToJson(writer);
        writer.SafeWriteString("name", Name);
        writer.WriteType("type", Type);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ParameterExpression", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements are written before name and type so the child element order is fixed on
        // every write.
        await base.WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("name", null, null, Name)
            .ConfigureAwait(false);

        await writer.WriteTypeToElementAsync("type", Type)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Null when the parameter has no name.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; } = null;

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType => ExpressionType.Parameter;

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public Type Type { get; init; }

    /// <inheritdoc />
    public override bool Equals(Expression? obj)
    {
        if(obj is ParameterExpression obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        if(obj is ParameterExpression obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <inheritdoc />
    public bool Equals(ParameterExpression? other)
    {
        if(other is ParameterExpression obj2)
        {
            // Name, node type and Type are compared as one tuple, so two parameters with the same
            // type but different names are unequal, and so are two with the same name but
            // different types.
            if (base.Equals(obj2) 
                && (Name, NodeType, Type) == (obj2.Name, obj2.NodeType, obj2.Type))
            {
                return true;
            }
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Uses the same tuple as Equals, so equal instances always produce equal hashes.
        return base.GetHashCode() * 0x1000193 + (Name, NodeType, Type).GetHashCode();
    }

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="a">a.</param>
    /// <param name="b">The b.</param>
    /// <returns>
    /// The result of the operator.
    /// </returns>
    public static bool operator ==(ParameterExpression? a, ParameterExpression? b)
    {
        // Two null operands compare equal; a null paired with a non-null does not.
        if (a is not null
            && a.Equals(b))
        {
            return true;
        }

        return a is null
            && b is null;
    }

    /// <summary>
    /// Implements the operator !=.
    /// </summary>
    /// <param name="a">a.</param>
    /// <param name="b">The b.</param>
    /// <returns>
    /// The result of the operator.
    /// </returns>
    public static bool operator !=(ParameterExpression? a, ParameterExpression? b)
    {
        if (a is not null
            && a.Equals(b))
        {
            return false;
        }

        return !(a is null
            && b is null);
    }
}
