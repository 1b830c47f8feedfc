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

/// <summary>
/// Serializable form of a short-circuiting "or else" node; equality requires the same concrete
/// type, so an "and also" node with equal operands never compares equal to this one.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1194:Implement exception constructors.", Justification = "<Pending>")]
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OrElseExpression")]
public sealed class OrElseExpression : BinaryExpression, IOrElseExpression, IEquatable<OrElseExpression>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OrElseExpression"/> class.
    /// </summary>
    /// <param name="expression">The expression.</param>
    public OrElseExpression(System.Linq.Expressions.BinaryExpression expression) : base(expression)
    {
    }

    /// <inheritdoc />
    public override System.Linq.Expressions.Expression ToExpression()
    {
        // Each operand is rebuilt independently, so two ParameterExpression operands with the same
        // name and type come back as two distinct LINQ parameters rather than one shared instance.
        return System.Linq.Expressions.Expression.OrElse(
            Left.ToExpression(), 
            Right.ToExpression());
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OrElseExpression"/> class.
    /// </summary>
    /// <param name="left">The left expression.</param>
    /// <param name="right">The right expression.</param>
    public OrElseExpression(IExpression left, IExpression right) : base(left, right)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OrElseExpression"/> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal OrElseExpression(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OrElseExpression"/> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal OrElseExpression(XmlElement xmlElement,
        // ReSharper disable once SuggestBaseTypeForParameter
        string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No extra fields are written; the node type comes from the NodeType override, so the
        // operands carry all the data.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute above, or reading the
        // XML back will not map to this class.
        await writer.WriteStartElementAsync(null, "OrElseExpression", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes are written before child elements, because XmlWriter does not accept
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType => ExpressionType.OrElse;

    /// <inheritdoc />
    public override bool Equals(BinaryExpression? obj)
    {
        // Anything that is not an OrElseExpression, null included, is unequal.
        if(obj is OrElseExpression obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <inheritdoc />
    public override bool Equals(Expression? obj)
    {
        if(obj is OrElseExpression obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        if(obj is OrElseExpression obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <inheritdoc />
    public bool Equals(OrElseExpression? other)
    {
        // A null argument fails this pattern and yields false.
        if(other is OrElseExpression obj2)
        {
            if (base.Equals(obj2)
                && NodeType == obj2.NodeType)
            {
                return true;
            }
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Multiplier 0x1000193 is 16777619; in an unchecked context overflow wraps instead of
        // throwing, which still gives a usable hash.
        return base.GetHashCode() * 0x1000193 + NodeType.GetHashCode();
    }

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="a">a.</param>
    /// <param name="b">The b.</param>
    /// <returns>
    /// The result of the operator.
    /// </returns>
    public static bool operator ==(OrElseExpression? a, OrElseExpression? b)
    {
        // Equals is only called on a non-null left side; two nulls fall through to the final check
        // and compare equal.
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
    public static bool operator !=(OrElseExpression? a, OrElseExpression? b)
    {
        // Mirrors operator == so that a != b is always the negation of a == b.
        if (a is not null
            && a.Equals(b))
        {
            return false;
        }

        return !(a is null
            && b is null);
    }
}
