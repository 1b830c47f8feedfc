/*
 * Fluent builder that collects filter conditions against one shared lambda parameter and nests
 * child groups. Lambdas passed in are rewritten onto that parameter and turned into conditions by
 * FilterExpressionVisitor. AndAlso() and OrElse() start a child group whose parent is this
 * builder, and Attach returns to it. GetCondition joins this builder's conditions, then each
 * child's condition, into one Grouping under this builder's logical operator.
 */
using System.Linq.Expressions;

namespace Torrinix.Filters.Builders;

internal class GroupedConditionBuilder<T, TParent>
    : IGroupedConditionBuilder<T, TParent>, IConditionBuilder<T, TParent>, IGroupedConditionBuilder
{
    private readonly TParent parent;
    private readonly ParameterExpression parameter;

    protected List<ICondition> Conditions { get; } = [];

    protected List<IGroupedConditionBuilder> Groups { get; } = [];

    public GroupedConditionBuilder(
        TParent parent,
        ParameterExpression parameter,
        ExpressionType logicalOperator)
    {
        // Passes true to Guard.Throw.ArgumentException when the parameter's type is not exactly T.
        Guard.Throw.ArgumentException(parameter.Type != typeof(T), nameof(parameter), "The parameter type is invalid");
        this.parent = parent;
        this.parameter = parameter;
        LogicalOperator = logicalOperator;
    }

    #region IConditionBuilder

    public IGroupedConditionBuilder<T, IConditionBuilder<T, TParent>> AndAlso()
    {
        // The child shares this builder's parameter, so every condition in the tree refers to the
        // same ParameterExpression.
        var group = new GroupedConditionBuilder<T, IConditionBuilder<T, TParent>>(this, parameter, ExpressionType.AndAlso);
        Groups.Add(group);
        return group;
    }

    public IConditionBuilder<T, TParent> AndAlso(Expression<Func<T, bool>> expression)
    {
        Conditions.Add(FilterExpressionVisitor.GetCondition(parameter, ReplaceParam(expression), ExpressionType.AndAlso));
        return this;
    }

    public TParent Attach() => parent;

    public IGroupedConditionBuilder<T, IConditionBuilder<T, TParent>> OrElse()
    {
        var group = new GroupedConditionBuilder<T, IConditionBuilder<T, TParent>>(this, parameter, ExpressionType.OrElse);
        Groups.Add(group);
        return group;
    }

    public IConditionBuilder<T, TParent> OrElse(Expression<Func<T, bool>> expression)
    {
        Conditions.Add(FilterExpressionVisitor.GetCondition(parameter, ReplaceParam(expression), ExpressionType.OrElse));
        return this;
    }

    public IConditionBuilder<T, TParent> When(Expression<Func<T, bool>> expression)
    {
        // When records a condition without a logical operator, unlike AndAlso and OrElse.
        Conditions.Add(FilterExpressionVisitor.GetCondition(parameter, ReplaceParam(expression)));
        return this;
    }

    #endregion IConditionBuilder

    protected ExpressionType LogicalOperator { get; }

    public virtual ICondition GetCondition()
    {
        // Plain conditions always come before groups, whatever order the calls were made in;
        // When(a), AndAlso(), AndAlso(b) yields [a, b, group].
        return new Grouping(Conditions
                .Concat(Groups.Select(g => g.GetCondition())),
            LogicalOperator);
    }

    private Expression ReplaceParam(Expression<Func<T, bool>> expression)
    {
        // Swaps the lambda's own parameter for the shared one, so x => x.Age > 3 becomes a body
        // reading p.Age > 3; a null result from Visit throws NullReferenceException.
        return new Internal.ReplaceExpressionVisitor(expression.Parameters[0], parameter)
             .Visit(expression.Body) ?? throw new NullReferenceException(nameof(expression));
    }
}
