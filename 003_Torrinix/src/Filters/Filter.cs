/*
 * Top-level filter: a list of conditions bound to one element type, turned into a
 * Func<TElement,bool> expression tree and round-tripped through JSON and XML under "conditions"
 * and "type". FilterExtensions.ToExpression combines the conditions, so their order and each one's
 * LogicalOperator fix the resulting boolean shape. Equality and hashing cover the type and the
 * condition sequence.
 */
using System.Linq.Expressions;
using Torrinix.Filters.Builders;
using System.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Filters;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Filter")]
public sealed class Filter : IFilter, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<Filter>
{
    /// <summary>
    /// The element type comes from T, so a filter made with Create&lt;Order&gt; can only be turned
    /// into an expression for exactly Order.
    /// </summary>
    public static Filter Create<T>(params ICondition[] conditions) => new(conditions, typeof(T));

    public static IFilterBuilder<T> DefaultBuilder<T>() => new FilterBuilder<T>();

    public Expression<Func<TElement, bool>> ToExpression<TElement>()
    {
        // The match must be exact, not by assignability: asking for a base or derived type of Type
        // throws ArgumentException.
        Guard.Throw.ArgumentException(typeof(TElement) != Type, nameof(TElement));

        var param = Expression.Parameter(typeof(TElement), "p");
        var body = Conditions.ToExpression(param);
        // A null body yields a null lambda rather than an exception, unlike
        // FilterExtensions.ToLambda, which rejects a null body.
        if (body is null)
            return default;

        return Expression.Lambda<Func<TElement, bool>>(body, param);
    }

    public Filter(IEnumerable<ICondition> conditions, Type type)
    {
        // ToImmutableArray takes a snapshot, so later changes to the caller's collection do not
        // reach the filter.
        Conditions = conditions.ToImmutableArray();
        Type = type;
    }

    internal Filter(JsonElement json)
    {
        Conditions = json.GetConditionArray("conditions");
        Type = json.GetType("type");
    }

    internal Filter(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Conditions = xmlElement.GetConditionArrayFromElement("conditions", defaultPrefix, nsmgr);
        Type = xmlElement.GetTypeFromElement("type", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("conditions", Conditions);
        writer.WriteType("type", Type);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "Filter", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("conditions", default, default, Conditions).ConfigureAwait(false);
        await writer.WriteTypeToElementAsync("type", Type).ConfigureAwait(false);
    }

    [JsonPropertyName("conditions"), XmlElement("conditions")]
    public IReadOnlyList<ICondition> Conditions { get; init; }

    [JsonPropertyName("type"), XmlElement("type")]
    public Type Type { get; init; }

    public override bool Equals(object obj) => obj is Filter a && Equals(a);

    public bool Equals(Filter other)
    {
        if (other is not null)
        {
            var a = other;
            return object.Equals(Type, a.Type)
                && Conditions.AreSequenceEqual(a.Conditions);
        }
        return false;
    }

    /// <summary>
    /// Sums the type hash (0 when Type is null) and the sequence hash, the same two parts Equals
    /// compares, so equal filters hash equally.
    /// </summary>
    public override int GetHashCode()
        => (Type?.GetHashCode() ?? 0)
        + Conditions.GetSequentalHashCode();

    public static bool operator ==(Filter a, Filter b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return true;

        return a is null && b is null;
    }

    public static bool operator !=(Filter a, Filter b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return false;

        return a is not null || b is not null;
    }
}
