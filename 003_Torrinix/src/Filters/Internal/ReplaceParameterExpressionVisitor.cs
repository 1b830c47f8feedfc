using System.Linq.Expressions;

namespace Torrinix.Filters.Internal;

/// <summary>
/// Rebinds an expression built against its own parameter to the given parameter of the same type.
/// </summary>
internal sealed class ReplaceParameterExpressionVisitor(ParameterExpression parameter) : ExpressionVisitor
{
    public static Expression Visit(ParameterExpression parameter, Expression expression)
        => new ReplaceParameterExpressionVisitor(parameter).Visit(expression) ?? throw new ArgumentNullException(nameof(expression));

    protected override Expression VisitParameter(ParameterExpression node) => node.Type == parameter.Type ? parameter : node;
}
