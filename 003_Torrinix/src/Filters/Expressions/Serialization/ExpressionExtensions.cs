/*
 * Converts a System.Linq.Expressions node into its serializable counterpart by matching first on
 * runtime type and then, for binary and unary nodes, on NodeType. The LambdaExpression wrapper's
 * constructor calls back into this method for its body and parameters, so a lambda tree converts
 * recursively.
 */
using System;
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions.Serialization;

public static class ExpressionExtensions
{
    /// <summary>
    /// Any node not listed, such as an Add binary or a Not unary, throws ArgumentException naming
    /// its NodeType. A typed Expression&lt;TDelegate&gt; is caught by the LambdaExpression case
    /// because it derives from that class.
    /// </summary>
    public static Expression AsSerializeable(this System.Linq.Expressions.Expression expression)
        => expression switch
        {
            System.Linq.Expressions.BinaryExpression bin => bin.NodeType switch
            {
                ExpressionType.AndAlso => new AndAlsoExpression(bin),
                ExpressionType.Equal => new EqualExpression(bin),
                ExpressionType.GreaterThan => new GreaterThanExpression(bin),
                ExpressionType.GreaterThanOrEqual => new GreaterThanOrEqualExpression(bin),
                ExpressionType.LessThan => new LessThanExpression(bin),
                ExpressionType.LessThanOrEqual => new LessThanOrEqualExpression(bin),
                ExpressionType.NotEqual => new NotEqualExpression(bin),
                ExpressionType.OrElse => new OrElseExpression(bin),
                _ => throw new ArgumentException($"NodeType: {expression.NodeType} is not supported")
            },
            System.Linq.Expressions.MemberExpression mem => new MemberExpression(mem),
            System.Linq.Expressions.MethodCallExpression meth => new MethodCallExpression(meth),
            System.Linq.Expressions.LambdaExpression lambda => new LambdaExpression(lambda),
            System.Linq.Expressions.ParameterExpression param => new ParameterExpression(param),
            System.Linq.Expressions.ConstantExpression constant => ConstantExpression.FromExpression(constant),
            System.Linq.Expressions.UnaryExpression unary => unary.NodeType switch
            {
                ExpressionType.Convert => new ConvertExpression(unary),
                _ => throw new ArgumentException($"NodeType: {expression.NodeType} is not supported")
            },
            _ => throw new ArgumentException($"NodeType: {expression.NodeType} is not supported"),
        };
}
