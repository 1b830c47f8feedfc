/*
 * Builds a filter over T from lambda predicates and turns the result into a Filter. When stores
 * the first lambda's parameter and records its condition. Each later AndAlso or OrElse predicate
 * is rebound to that same parameter, and FilterExpressionVisitor then reduces it to a Condition
 * tagged with its logical operator. Group methods return child builders that are kept in a
 * separate list and asked for their condition only at Build. The calls that read the stored
 * parameter depend on When having run first, because only When sets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Torrinix.Filters.Internal;
#nullable enable
namespace Torrinix.Filters.Builders {
    /// <summary>
    /// Both interfaces are implemented explicitly, so these methods are reachable only through
    /// IFilterBuilder&lt;T&gt; or IConditionBuilder&lt;T&gt;. When returns this same instance as
    /// the condition builder.
    /// </summary>
    internal class FilterBuilder<T> : IFilterBuilder<T>, IConditionBuilder<T>
    {
        /// <summary>
        /// Standalone conditions in call order. The first is the When condition, which carries no
        /// logical operator.
        /// </summary>
        private readonly List<ICondition> conditions = new();
        private readonly List<IGroupedConditionBuilder> groups = new();
        // Need this when we visit descendents from FilterExpressionVisitor so we can get a BinaryExpression that's usable with expressions here.
        private ParameterExpression? parameter;

        /// <summary>
        ///     Adds initial condition
        /// </summary>
        IConditionBuilder<T> IFilterBuilder<T>.When(Expression<Func<T, bool>> expression)
        {
            // The visitor matches the parameter by reference. Storing this exact object lets every
            // later predicate and group be pointed at it.
            parameter = expression.Parameters[0];
            conditions.Add(FilterExpressionVisitor.GetCondition(parameter, expression.Body));
            return this;
        }

        /// <summary>
        /// Standalone conditions always come before group conditions, whatever the call order. For
        /// example, When(a), then OrElse(), then AndAlso(b) yields [a, b, group]. Each group's
        /// condition is produced here, when ToArray runs the Select.
        /// </summary>
        Filter IConditionBuilder<T>.Build() => Filter.Create<T>(conditions.Concat(groups.Select(static g => g.GetCondition())).ToArray());

        /// <summary>
        ///     AND group of conditions
        /// </summary>
        IGroupedConditionBuilder<T, IConditionBuilder<T>> IConditionBuilder<T>.AndAlso()
        {
            // Guard.Verify hands back the stored parameter, which stays null until When has run.
            var param = Guard.Verify.IsNotNull(parameter);
            var group = new GroupedConditionBuilder<T, IConditionBuilder<T>>(this, param, ExpressionType.AndAlso);
            groups.Add(group);
            return group;
        }

        /// <summary>
        ///     AND group of conditions - T is a type
        /// </summary>
        IGroupedConditionBuilder<TChild, IConditionBuilder<T>> IConditionBuilder<T>.AndAlsoIs<TChild>()
        {
            // Unlike the plain group, no parameter is passed on, because this group is typed on
            // TChild rather than T.
            var group = new GroupedTypeConditionBuilder<TChild, IConditionBuilder<T>>(this, ExpressionType.AndAlso);
            groups.Add(group);
            return group;
        }
        /// <summary>
        ///     AND expression
        /// </summary>
        IConditionBuilder<T> IConditionBuilder<T>.AndAlso(Expression<Func<T, bool>> expression)
        {
            var param = Guard.Verify.IsNotNull(parameter);
            // The predicate's own parameter is swapped for the stored one first. Otherwise the
            // visitor would not see x.Prop as a parameter access and would try to compile it as a
            // captured value, which fails for an unbound parameter.
            conditions.Add(FilterExpressionVisitor.GetCondition(param, ReplaceParam(expression), ExpressionType.AndAlso));
            return this;
        }

        /// <summary>
        ///     OR group of conditions
        /// </summary>
        IGroupedConditionBuilder<T, IConditionBuilder<T>> IConditionBuilder<T>.OrElse()
        {
            var param = Guard.Verify.IsNotNull(parameter);
            var group = new GroupedConditionBuilder<T, IConditionBuilder<T>>(this, param, ExpressionType.OrElse);
            groups.Add(group);
            return group;
        }

        /// <summary>
        ///     OR group of conditions - T is a type
        /// </summary>
        IGroupedConditionBuilder<TChild, IConditionBuilder<T>> IConditionBuilder<T>.OrElseIs<TChild>()
        {
            var group = new GroupedTypeConditionBuilder<TChild, IConditionBuilder<T>>(this, ExpressionType.OrElse);
            groups.Add(group);
            return group;
        }

        /// <summary>
        ///     OR expression
        /// </summary>
        IConditionBuilder<T> IConditionBuilder<T>.OrElse(Expression<Func<T, bool>> expression)
        {
            var param = Guard.Verify.IsNotNull(parameter);
            // Same rebinding as the AndAlso overload, but the condition is tagged OrElse.
            conditions.Add(FilterExpressionVisitor.GetCondition(param, ReplaceParam(expression), ExpressionType.OrElse));
            return this;
        }

        private Expression ReplaceParam(Expression<Func<T, bool>> expression)
        {
            var param = Guard.Verify.IsNotNull(parameter);
            var leftVisitor = new ReplaceExpressionVisitor(expression.Parameters[0], param);
            // If Visit returns null, an exception naming leftVisitor is thrown instead of passing
            // null to the visitor.
            return leftVisitor.Visit(expression.Body) ?? throw new NullReferenceException(nameof(leftVisitor));
        }

    }
}
