/*
 * Grouped builder that creates its own parameter of type T and wraps the collected conditions and
 * groups in an OfType condition that carries typeof(T).
 */
using System.Linq.Expressions;

namespace Torrinix.Filters.Builders;

internal class GroupedTypeConditionBuilder<T, TParent>(
    TParent parent,
    ExpressionType logicalOperator)
    : GroupedConditionBuilder<T, TParent>(parent, Expression.Parameter(typeof(T)), logicalOperator)
{
    public override ICondition GetCondition() =>
        new OfType(Conditions.Concat(Groups.Select(g => g.GetCondition())), typeof(T), LogicalOperator);
}
