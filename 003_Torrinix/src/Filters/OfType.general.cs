/*
 * Condition tagged OfType that pairs a Type (JSON type) with a list of nested conditions.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Filters;

[ConditionType( ConditionType.OfType )]
public interface IOfType : ICondition
{
    IReadOnlyList<ICondition> Conditions { get; }

    [JsonPropertyName("type")]
    Type Type { get; }
}
