/*
 * Represents a less-than-or-equal comparison in a serializable expression tree that can be
 * round-tripped through JSON and XML and turned back into a LINQ expression. BinaryExpression does
 * all operand handling: each constructor passes its input unchanged to the base, whether that is a
 * LINQ node, two operands, a JSON element or an XML element. This class adds only the XML element
 * name, the fixed node type and equality limited to its own type.
 */
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization;

[XmlType(AnonymousType = false, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "LessThanOrEqualExpression")]
public sealed class LessThanOrEqualExpression : BinaryExpression, ILessThanOrEqualExpression
{
    public LessThanOrEqualExpression(System.Linq.Expressions.BinaryExpression expression) : base(expression)
    {}

    public override System.Linq.Expressions.Expression ToExpression()
    {
        // Each operand is rebuilt recursively before the comparison node is made, and LINQ throws
        // InvalidOperationException if no <= operator is defined for the two operand types.
        return System.Linq.Expressions.Expression.LessThanOrEqual(Left.ToExpression(), Right.ToExpression());
    }

    public LessThanOrEqualExpression(IExpression left, IExpression right) : base(left, right)
    {}

    #region json

    internal LessThanOrEqualExpression(System.Text.Json.JsonElement json) : base(json)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // There are no fields of its own, so the JSON body is exactly what the base writes.
        base.ToJson(writer);
    }

    #endregion

    #region xml

    internal LessThanOrEqualExpression(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "LessThanOrEqualExpression", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, because an XmlWriter accepts
        // attributes only directly after the start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    #region object

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override System.Linq.Expressions.ExpressionType NodeType => System.Linq.Expressions.ExpressionType.LessThanOrEqual;
    #endregion

    #region equatable

    public override bool Equals(BinaryExpression obj)
    {
        // Every Equals overload narrows to this exact type, so a NotEqualExpression or other
        // binary node with the same operands is never equal to this one.
        return obj is LessThanOrEqualExpression other && Equals(other);
    }

    public override bool Equals(Torrinix.Filters.Expressions.Serialization.Expression obj)
    {
        return obj is LessThanOrEqualExpression other && Equals(other);
    }

    public override bool Equals(object obj)
    {
        return obj is LessThanOrEqualExpression other && Equals(other);
    }

    public bool Equals(LessThanOrEqualExpression other)
    {
        if (other is null)
        {
            return false;
        }

        var _other = other;
        // NodeType is constant for this sealed type, so it never tells two instances apart, and
        // the result rests on base.Equals.
        return base.Equals(_other) &&
            (
            NodeType
            ) ==
            (
            _other.NodeType
            );
    }

    public override int GetHashCode()
    {
        // The hash follows Equals: the base hash times a fixed multiplier, plus the hash of the
        // constant node type.
        return base.GetHashCode() * 16777619 + (
            NodeType
            ).GetHashCode();
    }

    public static bool operator ==(LessThanOrEqualExpression a, LessThanOrEqualExpression b)
    {
        // If both are non-null, Equals decides; if both are null they are equal; if exactly one is
        // null they are not.
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return true;
                }
            }
        }

        if (a is null)
        {
            return b is null;
        }

        return false;
    }

    public static bool operator !=(LessThanOrEqualExpression a, LessThanOrEqualExpression b)
    {
        // This mirrors ==: it is false only when both are non-null and equal, or both are null.
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return false;
                }
            }
        }

        if (a is null)
        {
            return b is not null;
        }

        return true;
    }

    #endregion
}
