/*
 * Combines conditions into a single boolean expression over one parameter and wraps the result as
 * a lambda or a compiled delegate. Each lambda and delegate helper creates a fresh parameter "p"
 * and goes through ToExpression over a sequence, which folds the conditions left to right.
 */
using System.Linq.Expressions;
namespace Torrinix.Filters;

public static class FilterExtensions
{
    private static bool NullCheck<T>(T value) where T : class
        => value is not null;

    public static Func<T, bool> ToBinaryFunction<T>(this ICondition condition)
        => condition.ToLambda<T>().Compile();

    public static Func<T, bool> ToBinaryFunction<T>(this IEnumerable<ICondition> conditions)
        => conditions.ToLambda<T>().Compile();

    public static Expression<Func<T, bool>> ToLambda<T>(this ICondition condition)
    {
        var param = Expression.Parameter(typeof(T), "p");

        //  The Body must not be null
        return Expression.Lambda<Func<T, bool>>(
            Guard.Verify.IsNotNull(condition.ToExpression(param), "Body"), param);
    }

    public static Expression<Func<T, bool>> ToLambda<T>(this IEnumerable<ICondition> conditions)
    {
        var param = Expression.Parameter(typeof(T), "p");

        //  The Body must not be null
        return Expression.Lambda<Func<T, bool>>(
            Guard.Verify.IsNotNull(conditions.ToExpression(param), "Body"), param);
    }

    public static Expression ToExpression(this ICondition condition, ParameterExpression param)
        => ToExpression(new[] { condition }, param);

    public static Expression ToExpression(this IEnumerable<ICondition> conditions, ParameterExpression param)
    {
        Guard.Throw.ArgumentNullException(param is null, nameof(param));
        Guard.Throw.ArgumentNullException(conditions is null, nameof(conditions));

        var array = conditions as ICondition[] ?? conditions.ToArray();

        // An empty list throws ArgumentException, because the fold needs a first condition as its
        // seed.
        Guard.Throw.ArgumentException(array.Length == 0, nameof(conditions));

        // Folds left with no precedence. The first condition's LogicalOperator is ignored, and
        // each later condition joins everything before it: AndAlso when its operator is AndAlso,
        // OrElse for any other value, null included. For [A, B(AndAlso), C(null)] the result is (A
        // && B) || C.
        return array.Skip(1).Aggregate(array[0].ToExpression(param), (expression, condition) =>
        {
            var c = Guard.Verify.IsNotNull(condition.ToExpression(param), nameof(condition));

            return condition.LogicalOperator is ExpressionType.AndAlso
                ? Expression.AndAlso(expression, c)
                : Expression.OrElse(expression, c);
        });
    }
}
