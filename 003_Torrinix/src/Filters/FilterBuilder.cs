/*
 * Entry points of the fluent filter API: When starts a top-level condition chain, while Where or
 * When start conditions inside a group bound to its parent builder.
 */
using Torrinix.Filters.Builders;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;

namespace Torrinix.Filters;

public interface IFilterBuilder<T>
{
    IConditionBuilder<T> When(Expression<Func<T, bool>> expression);
}

public interface IGroupedConditionBuilder<T, TParent>
{
    IConditionBuilder<T, TParent> When(Expression<Func<T, bool>> expression);
}

public interface IGroupBuilder<T, TParent>
{
    IGroupedConditionBuilder<T, TParent> Where(Expression<Func<T, bool>> expression);
}
