/*
 * Base for two-operand nodes. It stores a left and a right IExpression and supplies the shared
 * parts: construction from LINQ, JSON and XML, JSON and XML output of both operands, and value
 * equality over them. Each subclass supplies its node type, its own XML wrapper element and the
 * LINQ factory used by ToExpression, and calls into these constructors and writers, so operands
 * are always handled the same way. Subclass Equals overloads land in Equals(BinaryExpression),
 * which first defers to Expression and then compares the operand pair.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Describes a check expression
/// </summary>
[XmlType(TypeName = "BinaryExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract class BinaryExpression
    : Expression,
      IBinaryExpression,
      IEquatable<BinaryExpression>
{
    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="expression">the linq version of the expression</param>
    protected BinaryExpression(System.Linq.Expressions.BinaryExpression expression) 
        : base(expression)
    {
        // Each LINQ operand goes through AsSerializeable, so nested nodes are also held as
        // IExpression and ToJson and the XML writers can recurse through them.
        Left = ExpressionExtensions.AsSerializeable(expression.Left);
        Right = ExpressionExtensions.AsSerializeable(expression.Right);
    }

    /// <summary>
    /// General purpose constructor
    /// </summary>
    /// <param name="left">the left hand value of comparison</param>
    /// <param name="right">the right hand value of comparison</param>
    protected BinaryExpression(IExpression left, IExpression right)
    {
        // The operands are stored as given with no null check. A missing operand only shows up
        // when a subclass's ToExpression dereferences Left! or Right!.
        Left = left;
        Right = right;
    }

    /// <summary>
    /// Construct from a JSON element
    /// </summary>
    /// <param name="json">the element containing the JSON value</param>
    protected BinaryExpression(JsonElement json)
        : base(json)
    {
        // The base constructor reads the shared fields first. Each operand is then parsed from its
        // own property, "left" or "right", the same names ToJson writes.
        Left = ExpressionJsonSerializer.GetExpression(json, "left");
        Right = ExpressionJsonSerializer.GetExpression(json, "right");
    }

    /// <summary>
    /// Construct from an XML element
    /// </summary>
    /// <param name="xmlElement">the XML element to parse from</param>
    /// <param name="defaultPrefix">the default prefix used for parsing names</param>
    /// <param name="nsmgr">the namespace manager for the document resolving prefixes</param>
    protected BinaryExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Each operand is read from its own child element, "left" or "right", the same names
        // WriteXmlElementsAsync writes.
        Left = ExpressionXmlSerializer.GetExpressionFromElement(xmlElement, "left", "", nsmgr);
        Right = ExpressionXmlSerializer.GetExpressionFromElement(xmlElement, "right", "", nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The JSON object gets the shared fields first, then "left", then "right".
        base.ToJson(writer);
        writer.WriteObject("left", Left);
        writer.WriteObject("right", Right);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child order is shared elements, then "left", then "right". The null arguments leave
        // the prefix and namespace to the writer.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("left", null!, null!, Left).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("right", null!, null!, Right).ConfigureAwait(false);
    }

    /// <summary>
    /// The left hand value to compare
    /// </summary>
    [JsonPropertyName("left")]
    [XmlElement("left")]
    public IExpression? Left { get; init; }

    /// <summary>
    /// The right hand value to compare
    /// </summary>
    [JsonPropertyName("right")]
    [XmlElement("right")]
    public IExpression? Right { get; init; }

    /// <inheritdoc />
    public override bool Equals(Expression? obj)
    {
        // The cast call is virtual, so a subclass override of Equals(BinaryExpression) decides the
        // result.
        return obj is BinaryExpression && Equals((BinaryExpression)obj);
    }
    
    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        return obj is BinaryExpression && Equals((BinaryExpression)obj);
    }

    /// <inheritdoc />
    public virtual bool Equals(BinaryExpression? other)
    {
        if (other is not null && other is BinaryExpression exp)
        {
            // The tuple comparison calls each operand's own Equals, so nested trees compare by
            // value all the way down. Two null operands count as equal.
            return base.Equals(exp) &&
                   ( Left,  Right).Equals(
                   (exp.Left, exp.Right));
        }
            
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            // This mixes the Expression hash with the hash of the operand pair. Equal nodes
            // therefore hash alike, and unchecked lets the arithmetic wrap.
            return base.GetHashCode() * 16777619 +
                   ( Left,  Right).GetHashCode();
        }
    }
        
    /// <summary>
    /// Equal operator
    /// </summary>
    /// <param name="a">left hand value</param>
    /// <param name="b">right hand value</param>
    /// <returns>true if equal (by value), false if not</returns>
    public static bool operator ==(BinaryExpression? a, BinaryExpression? b)
    {
        // Two nulls give true and exactly one null gives false. Otherwise the virtual Equals
        // decides, so the most derived override runs.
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
    public static bool operator !=(BinaryExpression? a, BinaryExpression? b)
    {
        // This is the exact negation of ==, built from the same null cases and Equals.
        return
            a is not null && (b is null || !a.Equals(b)) ||
            a is null && b is not null;
    }
}
