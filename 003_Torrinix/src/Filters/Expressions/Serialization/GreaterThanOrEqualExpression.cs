/*
 * Represents the inclusive comparison A >= B over two serializable operands held by the
 * BinaryExpression base. It can be built from a LINQ BinaryExpression, from two operands, or from
 * JSON or XML. ToExpression converts back to LINQ by turning each operand into LINQ form before
 * calling GreaterThanOrEqual.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using DynamicExpression = System.Linq.Expressions.Expression;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// <example>A &gt;= B</example>
/// </summary>
[XmlType("GreaterThanOrEqualExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class GreaterThanOrEqualExpression : BinaryExpression, IGreaterThanOrEqualExpression, IEquatable<GreaterThanOrEqualExpression>
{
    public GreaterThanOrEqualExpression(System.Linq.Expressions.BinaryExpression expression) : base(expression) { }

    public override DynamicExpression ToExpression()
        => DynamicExpression.GreaterThanOrEqual(Left.ToExpression(), Right.ToExpression());

    public GreaterThanOrEqualExpression(IExpression left, IExpression right) : base(left, right) { }

    internal GreaterThanOrEqualExpression(JsonElement json) : base(json) { }

    internal GreaterThanOrEqualExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }


    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }


    /// <summary>
    /// Writes the element name GreaterThanOrEqualExpression instead of the base's Expression, then
    /// runs the same attribute and element hooks in the same order.
    /// </summary>
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(GreaterThanOrEqualExpression), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType { get; } = ExpressionType.GreaterThanOrEqual;

    public override bool Equals(BinaryExpression? obj) => Equals(obj as GreaterThanOrEqualExpression);
    public override bool Equals(Expression? obj) => Equals(obj as GreaterThanOrEqualExpression);
    public override bool Equals(object? obj) => Equals(obj as GreaterThanOrEqualExpression);

    /// <summary>
    /// Leaves operand comparison to BinaryExpression's Equals and adds the NodeType check; a null
    /// argument yields false rather than throwing.
    /// </summary>
    public bool Equals(GreaterThanOrEqualExpression? other)
    {
        if (other is { } not)
        {
            return base.Equals(not) && NodeType.Equals(not.NodeType);
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Combines the inherited hash and the NodeType hash with the same 16777619 multiplier used
        // by the other comparison classes.
        return (base.GetHashCode() * 16777619) + (NodeType).GetHashCode();
    }

    /// <summary>
    /// For example, a null and b null gives true, a set and b null gives false, and when both are
    /// set the result comes from Equals; the != operator below inverts each of these.
    /// </summary>
    public static bool operator ==(GreaterThanOrEqualExpression? a, GreaterThanOrEqualExpression? b)
    {
        if (a is { } aNotNull)
        {
            if (b is { } bNotNull)
            {
                if (aNotNull.Equals(bNotNull))
                {
                    return true;
                }
            }
            return false;
        }
        return b is null;
    }

    public static bool operator !=(GreaterThanOrEqualExpression? a, GreaterThanOrEqualExpression? b)
    {
        if (a is { } aNotNull)
        {
            if (b is { } bNotNull)
            {
                if (aNotNull.Equals(bNotNull))
                {
                    return false;
                }
            }
            return true;
        }
        return b is not null;
    }
}
