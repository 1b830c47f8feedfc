/*
 * Abstract base for filter conditions that become LINQ expression trees and round-trip through
 * JSON and XML. Subclasses report their kind through ConditionType, which the serializers write
 * under "_t" and the parsing constructors check before they read anything else. LogicalOperator,
 * written under "lop", tells the enclosing list how this condition joins the one before it. XML
 * output follows a fixed order: start element, attributes, elements, end element. Subclasses
 * extend the element step.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Filters;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Condition")]
public abstract class Condition : ICondition, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<Condition>
{
    public abstract Expression ToExpression(ParameterExpression param);

    [JsonPropertyName("_t"), XmlElement("_t")]
    public abstract ConditionType ConditionType
    { get; }

    protected Condition(ExpressionType? logicalOperator = default)
    {
        LogicalOperator = logicalOperator;
    }

    protected Condition(JsonElement json)
    {
        // ConditionType is read from the subclass before that subclass's constructor body has run,
        // so it must be a constant. A mismatched "_t" stops the wrong shape from being parsed as
        // this one.
        if (json.GetConditionType("_t") != ConditionType)
            throw new JsonException("Invalid discriminator specified.");

        LogicalOperator = json.TryGetExpressionType("lop");
    }

    protected Condition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        if (xmlElement.GetConditionTypeFromElement("_t", String.Empty, nsmgr) != ConditionType)
            throw new JsonException("Invalid discriminator specified.");

        LogicalOperator = xmlElement.TryGetExpressionTypeFromElement("lop", String.Empty, nsmgr);
    }

    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteEnum("_t", ConditionType);
        // LogicalOperator is nullable, so it goes through the Safe writer, while the discriminator
        // is written unconditionally.
        writer.SafeWriteEnum("lop", LogicalOperator);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "Condition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteEnumToElementAsync("_t", default, default, ConditionType).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("lop", default, default, LogicalOperator).ConfigureAwait(false);
    }

    [JsonPropertyName("lop"), XmlElement("lop")]
    public ExpressionType? LogicalOperator { get; init; }

    public override bool Equals(object obj) => obj is Condition a && Equals(a);

    /// <summary>
    /// Compares only the kind and the operator, so two conditions of different kinds compare
    /// unequal. Subclasses override this to add their own fields.
    /// </summary>
    public virtual bool Equals(Condition other)
    {
        if (other is not null)
        {
            var a = other;
            return (ConditionType, LogicalOperator).Equals((a.ConditionType, a.LogicalOperator));
        }
        return false;
    }

    public override int GetHashCode()
        => (ConditionType, LogicalOperator).GetHashCode();

    /// <summary>
    /// Both operators go through the virtual Equals(Condition), so the subclass override decides.
    /// Two nulls are equal; one null against a non-null is not.
    /// </summary>
    public static bool operator ==(Condition a, Condition b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return true;

        return a is null && b is null;
    }

    public static bool operator !=(Condition a, Condition b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return false;

        return a is not null || b is not null;
    }
}
