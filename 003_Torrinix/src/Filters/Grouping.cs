/*
 * A condition that holds its own ordered list of conditions and acts as parentheses inside a
 * larger fold. The inner list is combined by the same left-to-right rules as a Filter. That result
 * is then joined to its neighbours by the Grouping's own LogicalOperator. Serialization adds a
 * "conditions" array after the base "_t" and "lop" fields.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Filters;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Grouping")]
public sealed class Grouping : Condition, IGrouping, ICondition, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<Grouping>
{
    /// <summary>
    /// Example: [A, Grouping([B, C(null)], AndAlso)] folds to A &amp;&amp; (B || C). The flat list
    /// [A, B(AndAlso), C(null)] instead gives (A &amp;&amp; B) || C.
    /// </summary>
    public override Expression ToExpression(ParameterExpression param)
        => Conditions.ToExpression(param);

    public Grouping(IEnumerable<ICondition> conditions, ExpressionType? logicalOperator = default)
        : base(logicalOperator)
    {
        Conditions = conditions.ToImmutableArray();
    }

    internal Grouping(JsonElement json)
        : base(json)
    {
        Conditions = json.GetConditionArray("conditions");
    }

    internal Grouping(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Conditions = xmlElement.GetConditionArrayFromElement("conditions", String.Empty, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteObjectArray("conditions", Conditions);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "Grouping", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync("conditions", default, default, Conditions).ConfigureAwait(false);
    }

    [JsonPropertyName("_t"), XmlElement("_t")]
    public override ConditionType ConditionType => ConditionType.Group;

    [JsonPropertyName("conditions"), XmlElement("conditions")]
    public IReadOnlyList<ICondition> Conditions { get; init; }

    /// <summary>
    /// Overriding the Condition overload means base-typed comparisons and the Condition operators
    /// require a Grouping on the other side.
    /// </summary>
    public override bool Equals(Condition obj) => obj is Grouping a && Equals(a);

    public override bool Equals(object obj) => obj is Grouping a && Equals(a);

    public bool Equals(Grouping other)
    {
        if (other is not null)
        {
            var a = other;
            // base.Equals is a non-virtual call to Condition's comparison, so it does not recurse
            // back into this type's overrides.
            return base.Equals(a)
                && (ConditionType).Equals((a.ConditionType))
                && Conditions.AreSequenceEqual(a.Conditions);
        }
        return false;
    }

    /// <summary>
    /// The base hash is multiplied by 16777619 before the other parts are added. Int arithmetic
    /// wraps on overflow in the default unchecked context.
    /// </summary>
    public override int GetHashCode()
        => (base.GetHashCode() * 16777619)
        + (ConditionType).GetHashCode()
        + Conditions.GetSequentalHashCode();

    public static bool operator ==(Grouping a, Grouping b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return true;

        return a is null && b is null;
    }

    public static bool operator !=(Grouping a, Grouping b)
    {
        if (a is not null && b is not null && a.Equals(b))
            return false;

        return a is not null || b is not null;
    }
}
