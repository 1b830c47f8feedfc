using System.Collections;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Filters.Expressions.Serialization;
using Torrinix.Filters.Internal;
using Expression = System.Linq.Expressions.Expression;
using ExpressionType = System.Linq.Expressions.ExpressionType;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Filters;

/// <summary>
///     A binary condition that applies an expression.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "BinaryCondition")]
public sealed class BinaryCondition : Condition, IBinaryCondition
{
    /// <inheritdoc/>
    public override Expression ToExpression(ParameterExpression param)
    {
        // The stored expression is built against its own parameter; the visitor rebinds it to the
        // caller's parameter so the result can be combined with other conditions on the same
        // lambda parameter.
        return ReplaceParameterExpressionVisitor
            .Visit(param, Expression.ToExpression());
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="BinaryCondition"/> class.
    /// </summary>
    /// <param name="expression">A filter expression.</param>
    /// <param name="logicalOperator">A logical operator.</param>
    public BinaryCondition(
        IExpression expression,
        ExpressionType? logicalOperator = default
    ) : base(logicalOperator)
    {
        // The logical operator goes to the base Condition, which joins this condition with its
        // neighbours; a null operator is passed through unchanged.
        Expression = expression;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="BinaryCondition"/> class by deserializing
    ///     from the specified JSON element.
    /// </summary>
    /// <param name="json">The JSON element to deserialize.</param>
    internal BinaryCondition(JsonElement json)
        : base(json)
    {
        // The base constructor runs first and reads the shared condition members; "expression" is
        // required here, so a missing property fails rather than leaving Expression null.
        Expression = json.GetExpression("expression");
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="BinaryCondition"/> class by deserializing
    ///     from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">
    ///     The namespace prefix corresponding to the namespace defined in the XSD.
    /// </param>
    /// <param name="nsmgr">An optional prefix-to-namespace map.</param>
    internal BinaryCondition(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The expression child is looked up with an empty prefix, not defaultPrefix, matching how
        // nested objects are read elsewhere.
        Expression = xmlElement.GetExpressionFromElement("expression", string.Empty, nsmgr);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written before "expression", and the XML writer keeps the same order so
        // both forms list the shared members first.
        base.ToJson(writer);
        writer.WriteObject("expression", Expression);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            null,
            "BinaryCondition",
            "urn:ieee:std:2030.5:ns"
        ).ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync(
            "expression",
            null,
            null,
                Expression
            ).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override ConditionType ConditionType => ConditionType.Binary;

    /// <summary>
    ///     Gets the expression.
    /// </summary>
    /// <value>The expression.</value>
    [JsonPropertyName("expression")]
    [XmlElement("expression")]
    public IExpression Expression
    {
        get;
        init;
    }

    /// <inheritdoc/>
    public override bool Equals(Condition? obj) => obj is BinaryCondition other && Equals(other);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is BinaryCondition other && Equals(other);

    /// <inheritdoc/>
    public bool Equals(BinaryCondition? other)
    {
        // ConditionType and Expression are compared as one tuple with the structural comparer, so
        // expressions that hold collections compare by content rather than by reference. The base
        // comparison covers the shared condition members.
        return other is not null &&
               base.Equals(other) &&
               ((IStructuralEquatable)(ConditionType, Expression)).Equals(
                   (other.ConditionType, other.Expression),
                   StructuralComparisons.StructuralEqualityComparer
               );
    }

    /// <inheritdoc/>
    public override int GetHashCode() 
    {
        // The base hash is scaled by 16777619 and added to the tuple hash; integer overflow wraps,
        // which is harmless because only equal values need equal hashes, and equal values hash the
        // same because both parts use the same comparer as Equals.
        return base.GetHashCode() * 16777619 + ((IStructuralEquatable)(ConditionType, Expression)).GetHashCode(
            StructuralComparisons.StructuralEqualityComparer
        );
    }

    /// <summary>
    ///     Determines whether the left object is equal to the right object.
    /// </summary>
    /// <param name="a">The left object.</param>
    /// <param name="b">The right object.</param>
    /// <returns>True if the objects are equal.</returns>
    public static bool operator ==(
        BinaryCondition? a,
        BinaryCondition? b
    ) => a is not null && a.Equals(b) || a is null && b is null;

    /// <summary>
    ///     Determines whether the left object is not equal to the right object.
    /// </summary>
    /// <param name="a">The left object.</param>
    /// <param name="b">The right object.</param>
    /// <returns>False if the objects are equal.</returns>
    public static bool operator !=(
        BinaryCondition? a,
        BinaryCondition? b
    ) => a is not null && !a.Equals(b) || a is null && b is not null;
}
