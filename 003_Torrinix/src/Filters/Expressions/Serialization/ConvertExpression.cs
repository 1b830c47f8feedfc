/*
 * Represents a type conversion as a serializable counterpart of a LINQ Convert node, holding the
 * operand being converted and the target Type. It can be built from a LINQ unary node, from an
 * operand and a type, or parsed from JSON or XML, and ToExpression rebuilds Expression.Convert
 * from these. JSON output adds "operand" and "type" after the shared fields, and XML output wraps
 * the same data in a ConvertExpression element. The constructors read back those same names.
 * Equality compares node type, operand and target type together.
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
[XmlType(TypeName = "ConvertExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class ConvertExpression
    : Expression,
      IConvertExpression,
      IEquatable<ConvertExpression?>
{
    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="expression">the linq version of the expression</param>
    public ConvertExpression(System.Linq.Expressions.UnaryExpression expression) 
        : base(expression)
    {
        // The operand is stored as an IExpression through AsSerializeable. The node's own Type is
        // the conversion target, so converting an int to long stores typeof(long).
        Operand = expression.Operand.AsSerializeable();
        Type = expression.Type;
    }

    /// <summary>
    /// Returns the linq version of the expression
    /// </summary>
    /// <returns></returns>
    public override System.Linq.Expressions.Expression ToExpression()
    {
        // Both properties must be set. Expression.Convert throws when no conversion is defined
        // from the operand's type to Type.
        return System.Linq.Expressions.Expression.Convert(
            Operand!.ToExpression(),
            Type!);
    }

    /// <summary>
    /// General purpose constructor
    /// </summary>
    /// <param name="operand">The operand being converted</param>
    /// <param name="type">The (resulting) type of the conversion</param>
    public ConvertExpression(IExpression operand, Type type)
    {
        // The pair is stored as given. Neither value is checked for null here, so a missing one
        // only surfaces when ToExpression or a writer uses it.
        Operand = operand;
        Type = type;
    }

    /// <summary>
    /// Construct from a JSON element
    /// </summary>
    /// <param name="json">the element containing the JSON value</param>
    internal ConvertExpression(JsonElement json)
        : base(json)
    {
        // The operand and the target type come from the "operand" and "type" properties, the names
        // ToJson writes.
        Operand = ExpressionJsonSerializer.GetExpression(json, "operand");
        Type = json.GetType("type");
    }

    /// <summary>
    /// Construct from an XML element
    /// </summary>
    /// <param name="xmlElement">the XML element to parse from</param>
    /// <param name="defaultPrefix">the default prefix used for parsing names</param>
    /// <param name="nsmgr">the namespace manager for the document resolving prefixes</param>
    internal ConvertExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The "operand" and "type" children read here are the ones WriteXmlElementsAsync writes.
        Operand = ExpressionXmlSerializer.GetExpressionFromElement(xmlElement, "operand", "", nsmgr);
        Type = xmlElement.GetTypeFromElement("type", defaultPrefix, nsmgr);
    }

    /// <inheritdoc /> 
    public override void ToJson(Utf8JsonWriter writer)
    {   
        // The JSON object gets the shared fields first, then the operand object, then the target
        // type.
        base.ToJson(writer);
        writer.WriteObject("operand", Operand);
        writer.WriteType("type", Type);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // XmlWriter needs attributes before child content, so the order is start, attributes,
        // child elements, end. The null prefix lets the writer pick one for the namespace.
        await writer.WriteStartElementAsync(null!, "ConvertExpression", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child order is shared elements, then "operand", then "type", matching the names the
        // XML constructor reads.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("operand", null!, null!, Operand).ConfigureAwait(false);
        await writer.WriteTypeToElementAsync("type", Type).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType => ExpressionType.Convert;

    /// <summary>
    /// The item being converted
    /// </summary>
    [JsonPropertyName("operand")]
    [XmlElement("operand")]
    public IExpression? Operand { get; init; }
    
    /// <summary>
    /// The type the item is converted to
    /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public Type? Type { get; init; }
    
    /// <inheritdoc />
    public override bool Equals(Expression? obj)
    {
        // Any other node kind gives false, and a ConvertExpression goes to the typed Equals.
        return obj is ConvertExpression && Equals((ConvertExpression)obj);
    }
    
    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Any object that is not a ConvertExpression gives false. Otherwise the typed Equals
        // compares the members.
        return obj is ConvertExpression && Equals((ConvertExpression)obj);
    }

    /// <inheritdoc />
    public bool Equals(ConvertExpression? other)
    {
        if (other is not null && other is ConvertExpression exp)
        {
            // The tuple calls each member's Equals, so the operands compare by value and the
            // target types must be the same Type.
            return base.Equals(exp) &&
                   (NodeType, Operand, Type).Equals(
                   (exp.NodeType, exp.Operand, exp.Type));
        }
            
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            // The node type, operand and target type are hashed together on top of the Expression
            // hash, and unchecked lets the arithmetic wrap.
            return base.GetHashCode() * 16777619 +
                (NodeType, Operand, Type).GetHashCode();
        }
    }
        
    /// <summary>
    /// Equal operator
    /// </summary>
    /// <param name="a">left hand value</param>
    /// <param name="b">right hand value</param>
    /// <returns>true if equal (by value), false if not</returns>
    public static bool operator ==(ConvertExpression? a, ConvertExpression? b)
    {
        // Two nulls give true and exactly one null gives false. Otherwise the typed Equals
        // decides.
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
    public static bool operator !=(ConvertExpression? a, ConvertExpression? b)
    {
        // This is the exact negation of ==, built from the same null cases and Equals.
        return
            a is not null && (b is null || !a.Equals(b)) ||
            a is null && b is not null;
    }
}
