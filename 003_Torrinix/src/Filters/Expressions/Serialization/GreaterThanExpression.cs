/*
 * Represents the strict comparison A > B between two serializable operands, with operand storage
 * and reading delegated to the BinaryExpression base. ToExpression rebuilds a LINQ GreaterThan
 * node by converting both operands recursively, and ToXmlAsync wraps the inherited hooks in a
 * GreaterThanExpression element.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using DynamicExpression = System.Linq.Expressions.Expression;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// <example>A &gt; B</example>
/// </summary>
[XmlType("GreaterThanExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class GreaterThanExpression : BinaryExpression, IGreaterThanExpression, IEquatable<GreaterThanExpression>
{
    public GreaterThanExpression(System.Linq.Expressions.BinaryExpression expression) : base(expression) { }

    /// <summary>
    /// Both operands are converted before the node is built, so an operand that fails to convert
    /// fails first. DynamicExpression.GreaterThan throws InvalidOperationException when the operand
    /// types have no greater-than operator.
    /// </summary>
    public override DynamicExpression ToExpression()
        => DynamicExpression.GreaterThan(Left.ToExpression(), Right.ToExpression());

    public GreaterThanExpression(IExpression left, IExpression right) : base(left, right) { }

    internal GreaterThanExpression(JsonElement json) : base(json) { }


    internal GreaterThanExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }



    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }


    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(GreaterThanExpression), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
       
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType { get; } = ExpressionType.GreaterThan;

    /// <summary>
    /// All three overrides route to the typed Equals. A GreaterThanOrEqualExpression over the same
    /// operands is therefore never equal to this one, because the cast yields null.
    /// </summary>
    public override bool Equals(BinaryExpression? obj) => Equals(obj as GreaterThanExpression);
    public override bool Equals(Expression? obj) => Equals(obj as GreaterThanExpression);
    public override bool Equals(object? obj) => Equals(obj as GreaterThanExpression);

    public bool Equals(GreaterThanExpression? other)
    {
        if (other is { } not) 
        {
            return base.Equals(not) && NodeType.Equals(not.NodeType);
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Multiplies the base hash by 16777619 and adds the node-type hash; under C#'s default
        // unchecked arithmetic, overflow simply wraps.
        return (base.GetHashCode() * 16777619) + (NodeType).GetHashCode();
    }

    public static bool operator ==(GreaterThanExpression? a, GreaterThanExpression? b)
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

    public static bool operator !=(GreaterThanExpression? a, GreaterThanExpression? b)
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
