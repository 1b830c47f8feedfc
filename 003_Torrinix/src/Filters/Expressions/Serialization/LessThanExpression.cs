/*
 * Represents the strict comparison A < B between two serializable operands kept by the
 * BinaryExpression base. Every constructor forwards to the base, and the fixed LessThan NodeType
 * drives the base discriminator check, equality and hashing.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using DynamicExpression = System.Linq.Expressions.Expression;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// <example>A &lt; B</example>
/// </summary>
[XmlType("LessThanExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class LessThanExpression : BinaryExpression, ILessThanExpression, IEquatable<LessThanExpression>
{
    public LessThanExpression(System.Linq.Expressions.BinaryExpression expression) : base(expression) { }

    /// <summary>
    /// Converts Left, then Right, before combining them. DynamicExpression.LessThan throws
    /// InvalidOperationException when the operand types define no less-than operator, as with two
    /// strings.
    /// </summary>
    public override DynamicExpression ToExpression()
        => DynamicExpression.LessThan(Left.ToExpression(), Right.ToExpression());

    public LessThanExpression(IExpression left, IExpression right) : base(left, right) { }

    internal LessThanExpression(JsonElement json) : base(json) { }

    internal LessThanExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Frames the output in a LessThanExpression element and runs the attribute hook before the
    /// element hook, since an XmlWriter accepts attributes only before the element's content.
    /// </summary>
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(LessThanExpression), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);       
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType { get; } = ExpressionType.LessThan;

    /// <summary>
    /// Each override casts to LessThanExpression, so any other node kind, including a
    /// GreaterThanExpression over the same operands, compares unequal.
    /// </summary>
    public override bool Equals(BinaryExpression? obj) => Equals(obj as LessThanExpression);
    public override bool Equals(Expression? obj) => Equals(obj as LessThanExpression);
    public override bool Equals(object? obj) => Equals(obj as LessThanExpression);

    public bool Equals(LessThanExpression? other)
    {
        if (other is { } not)
        {
            return base.Equals(not) && NodeType.Equals(not.NodeType);
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Overflow from the 16777619 multiplication wraps under C#'s default unchecked arithmetic.
        return (base.GetHashCode() * 16777619) + (NodeType).GetHashCode();
    }

    /// <summary>
    /// Both null gives true and exactly one null gives false; otherwise the typed Equals decides,
    /// and != returns the opposite in each case.
    /// </summary>
    public static bool operator ==(LessThanExpression? a, LessThanExpression? b)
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

    public static bool operator !=(LessThanExpression? a, LessThanExpression? b)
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
