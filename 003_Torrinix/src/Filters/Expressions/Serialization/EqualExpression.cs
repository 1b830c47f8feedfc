/*
 * Holds an equality test as a serializable counterpart of a LINQ Equal node. BinaryExpression does
 * all operand storage, parsing and writing. ToExpression converts both operands back to LINQ and
 * joins them with Expression.Equal. Equality and hashing run through BinaryExpression, so two
 * instances are equal only when both are EqualExpression with equal operands.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Describes a check expression
/// </summary>
[XmlType(TypeName = "EqualExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class EqualExpression
    : BinaryExpression,
      IEqualExpression,
      IEquatable<EqualExpression>
{
    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="expression">the linq version of the expression</param>
    public EqualExpression(System.Linq.Expressions.BinaryExpression expression)
        : base(expression) { }

    /// <summary>
    /// Returns the linq version of the expression
    /// </summary>
    /// <returns></returns>
    public override System.Linq.Expressions.Expression ToExpression()
    {
        // Expression.Equal needs an equality operator for the two operand types. An int property
        // against a long constant, for example, needs a ConvertExpression around one side first,
        // or this throws.
        return System.Linq.Expressions.Expression.Equal(
            Left!.ToExpression(),
            Right!.ToExpression()
        );
    }

    /// <summary>
    /// General purpose constructor
    /// </summary>
    /// <param name="left">the left hand value of comparison</param>
    /// <param name="right">the right hand value of comparison</param>
    public EqualExpression(IExpression left, IExpression right)
        : base(left, right) { }

    /// <summary>
    /// Construct from a JSON element
    /// </summary>
    /// <param name="json">the element containing the JSON value</param>
    internal EqualExpression(JsonElement json)
        : base(json) { }

    /// <summary>
    /// Construct from an XML element
    /// </summary>
    /// <param name="xmlElement">the XML element to parse from</param>
    /// <param name="defaultPrefix">the default prefix used for parsing names</param>
    /// <param name="nsmgr">the namespace manager for the document resolving prefixes</param>
    internal EqualExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc /> 
    public override void ToJson(Utf8JsonWriter writer)
    {   
        // Nothing is added here. BinaryExpression writes the shared fields followed by "left" and
        // "right".
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // XmlWriter needs attributes before child content, so the order is start, attributes,
        // child elements, end. The null prefix lets the writer pick one for the namespace.
        await writer.WriteStartElementAsync(null!, "EqualExpression", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType => ExpressionType.Equal;
    
    /// <inheritdoc />
    public override bool Equals(BinaryExpression? obj)
    {
        // This goes to the typed Equals below, so an AndAlsoExpression over the same operands
        // still compares false.
        return obj is EqualExpression && Equals((EqualExpression)obj);
    }
    
    /// <inheritdoc />
    public override bool Equals(Expression? obj)
    {
        // Any non-EqualExpression node gives false, even one with the same operands.
        return obj is EqualExpression && Equals((EqualExpression)obj);
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Any object that is not an EqualExpression gives false. Otherwise the typed Equals
        // compares the operands.
        return obj is EqualExpression && Equals((EqualExpression)obj);
    }

    /// <inheritdoc />
    public bool Equals(EqualExpression? other)
    {
        if (other is not null && other is EqualExpression exp)
        {
            // Once the type test passes, NodeType is Equal on both sides, so the result depends on
            // the BinaryExpression comparison of Left and Right.
            return base.Equals(exp) && (NodeType) == (exp.NodeType);
        }
            
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            // The fixed node type is added to the operand-based base hash, and unchecked lets the
            // multiply-and-add wrap on overflow.
            return base.GetHashCode() * 16777619 + (NodeType).GetHashCode();
        }
    }
        
    /// <summary>
    /// Equal operator
    /// </summary>
    /// <param name="a">left hand value</param>
    /// <param name="b">right hand value</param>
    /// <returns>true if equal (by value), false if not</returns>
    public static bool operator ==(EqualExpression? a, EqualExpression? b)
    {
        // Two nulls give true and exactly one null gives false. Otherwise the typed Equals
        // decides, so separately built instances over equal operands are ==.
        return
            a is not null && b is not null && a.Equals(b) ||
            a is null && b is null;
    }

    /// <summary>
    /// Not equal operator
    /// </summary>
    /// <param name="a">left hand value</param>
    /// <param name="b">right hand value</param>
    /// <returns>true if not equal (by value), false if equal</returns>
    public static bool operator !=(EqualExpression? a, EqualExpression? b)
    {
        // This is the exact negation of ==: true when one side is null and the other is not, or
        // when both are set and Equals fails.
        return
            a is not null && (b is null || !a.Equals(b)) ||
            a is null && b is not null;
    }
}
