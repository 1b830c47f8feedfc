/*
 * A condition that applies its inner conditions only to elements of a given runtime type and
 * yields false for every other element. The inner list is built against a fresh parameter of that
 * type and wrapped in a lambda. That lambda is invoked with the outer element cast to the type,
 * guarded by a type test. It serializes "_t", "lop", "conditions" and "type", and its equality
 * adds the type and the condition sequence to the base fields.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Filters;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OfType")]
public sealed class OfType : Condition, IOfType, ICondition, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<OfType>
{
    public override Expression ToExpression(ParameterExpression param)
    {
        //  Create stub expression for operator evaluation
        var isTrue = Expression.TypeIs(param, Type);

        //  Create the parameter of the target type
        var arg0 = Expression.Parameter(Type);

        //  Create the expression tree for the conditions
        var body = Conditions.ToExpression(arg0);
        // An empty inner list already throws inside Conditions.ToExpression, so only a fold whose
        // result is null reaches this check.
        Guard.Throw.ArgumentException(body is null, nameof(isTrue));

        // The cast sits in the true branch of the conditional built below, so it runs only after
        // TypeIs has passed. Expression.Condition needs both branches to share a type, so the
        // inner conditions must produce bool to match the false constant. Example: with Type Dog
        // and an element that is a Cat, TypeIs is false and the result is false without evaluating
        // the Dog conditions.
        var resultExp = Expression.Invoke(Expression.Lambda(body, arg0), Expression.Convert(param, Type));

        //  When the filter is for different type, result expression must be false
        return Expression.Condition(isTrue, resultExp, Expression.Constant(false));
    }

    public OfType(IEnumerable<ICondition> conditions, Type type, ExpressionType? logicalOperator = default)
        : base(logicalOperator)
    {
        Conditions = conditions.ToImmutableArray();
        Type = type;
    }

    internal OfType(JsonElement json)
        : base(json)
    {
        Conditions = json.GetConditionArray("conditions");
        Type = json.GetType("type");
    }

    internal OfType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Conditions = xmlElement.GetConditionArrayFromElement("conditions", defaultPrefix, nsmgr);
        Type = xmlElement.GetTypeFromElement("type", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteObjectArray("conditions", Conditions);
        writer.WriteType("type", Type);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "OfType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync("conditions", default, default, Conditions).ConfigureAwait(false);
        await writer.WriteTypeToElementAsync("type", Type).ConfigureAwait(false);
    }

    [JsonPropertyName("_t"), XmlElement("_t")]
    public override ConditionType ConditionType => ConditionType.OfType;

    [JsonPropertyName("conditions"), XmlElement("conditions")]
    public IReadOnlyList<ICondition> Conditions { get; init; }

    [JsonPropertyName("type"), XmlElement("type")]
    public Type Type { get; init; }

    /// <summary>
    /// As in Grouping, overriding the Condition overload makes base-typed comparisons require
    /// another OfType.
    /// </summary>
    public override bool Equals(Condition obj) => obj is OfType a && Equals(a);

    public override bool Equals(object obj) => obj is OfType a && Equals(a);

    public bool Equals(OfType other)
    {
        if (other is not null)
        {
            var a = other;
            return base.Equals(a)
                && (ConditionType, Type).Equals((a.ConditionType, a.Type))
                && Conditions.AreSequenceEqual(a.Conditions);
        }
        return false;
    }

    /// <summary>
    /// Includes Type along with the kind so that conditions differing only in target type tend to
    /// hash apart, matching the Type check in Equals.
    /// </summary>
    public override int GetHashCode()
        => (base.GetHashCode() * 16777619)
        + (ConditionType, Type).GetHashCode()
        + Conditions.GetSequentalHashCode();

    public static bool operator ==(OfType a, OfType b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return true;

        return a is null && b is null;
    }

    public static bool operator !=(OfType a, OfType b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return false;

        return a is not null || b is not null;
    }
}
