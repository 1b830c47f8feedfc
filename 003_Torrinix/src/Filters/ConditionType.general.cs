/*
 * Condition model and fluent builder contracts for filters. Each condition kind is tagged with a
 * ConditionType through an attribute, and the ConditionType property (JSON _t) is the
 * discriminator field of the generated abstract base. A binary condition wraps a serialized
 * expression, while a grouping nests further conditions.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Linq.Expressions;
using System.Text.Json.Serialization;

namespace Torrinix.Filters;

public enum ConditionType
{
    Group,
    Binary,
    OfType
}

[ConditionType(ConditionType.Binary)]
public interface IBinaryCondition : ICondition
{
    Expressions.Serialization.IExpression Expression { get; }
}

[GenerateClass( 
    IsAbstract = true, 
    DiscriminatorField = nameof(ConditionType),
    DiscriminatorAttribute = typeof(ConditionTypeAttribute),
    GenerateAsRecord = false,
    GenerateAsIEquatable = true,
    GenerateAsIEqualityComparer = true
)]
public interface ICondition : IGraphSerializable
{
    [JsonPropertyName("_t")]
    ConditionType ConditionType { get; }

    /// <summary>
    /// Typed as the LINQ ExpressionType enum, which includes AndAlso and OrElse; the value may be
    /// null.
    /// </summary>
    [JsonPropertyName("lop")] 
    ExpressionType? LogicalOperator { get; }

    /// <summary>
    /// Passing one shared parameter to every condition lets their expressions be combined into a
    /// single lambda body.
    /// </summary>
    Expression ToExpression(ParameterExpression param);
}

public interface IConditionBuilder<T>
{
    Filter Build();

    IGroupedConditionBuilder<T, IConditionBuilder<T>> AndAlso();
    
    IGroupedConditionBuilder<TChild, IConditionBuilder<T>> AndAlsoIs<TChild>() where TChild : T;

    IConditionBuilder<T> AndAlso(Expression<Func<T, bool>> expression);

    IGroupedConditionBuilder<T, IConditionBuilder<T>> OrElse();

    IGroupedConditionBuilder<TChild, IConditionBuilder<T>> OrElseIs<TChild>() where TChild : T;

    IConditionBuilder<T> OrElse(Expression<Func<T, bool>> expression);
}

/// <summary>
/// Attach returns the enclosing builder and ends this nested level.
/// </summary>
public interface IConditionBuilder<T, TParent>
{
    TParent Attach();
    
    IGroupedConditionBuilder<T, IConditionBuilder<T, TParent>> AndAlso();

    IConditionBuilder<T, TParent> AndAlso(Expression<Func<T, bool>> expression);

    IGroupedConditionBuilder<T, IConditionBuilder<T, TParent>> OrElse();

    IConditionBuilder<T, TParent> OrElse(Expression<Func<T, bool>> expression);
}

[ConditionType(ConditionType.Group)]
public interface IGrouping : ICondition
{
    IReadOnlyList<ICondition> Conditions { get; }
}
