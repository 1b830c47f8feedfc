using System.Linq.Expressions;
using Torrinix.Filters.Internal;

namespace Torrinix.Graph;

/// <summary>
/// Combines predicate lambdas.
/// </summary>
public static class ExpressionExtensions
{
    /// <summary>
    /// Both predicates over the parameter of the first: <c>x =&gt; left(x) &amp;&amp; right(x)</c>.
    /// </summary>
    public static Expression<Func<T, bool>> AndAlso<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
    {
        var parameter = left.Parameters[0];
        var rightBody = new ReplaceExpressionVisitor(right.Parameters[0], parameter).Visit(right.Body)!;

        return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, rightBody), parameter);
    }
}
