/*
 * Serializable filter holding a list of conditions and a target Type (JSON type), convertible into
 * a predicate expression over TElement.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Linq.Expressions;
using System.Text.Json.Serialization;

namespace Torrinix.Filters;

[GenerateClass( 
    GenerateAsRecord = false,
    GenerateAsIEquatable = true,
    GenerateAsIEqualityComparer = true
)]
public interface IFilter : IGraphSerializable
{
    IReadOnlyList<ICondition> Conditions { get; }

    [JsonPropertyName("type")]
    Type Type { get; }

    Expression<Func<TElement, bool>> ToExpression<TElement>();
}
