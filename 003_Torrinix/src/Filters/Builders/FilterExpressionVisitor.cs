/*
 * Reduces a predicate body over one known parameter to a single recorded expression and wraps it
 * in the serialization model. Each public entry point creates a fresh visitor, so the recorded
 * expression belongs to one call. During the walk, subtrees that neither reach the parameter nor
 * start from a static member are compiled and run at once, becoming constants. Member accesses on
 * the parameter and a fixed set of String and DateTimeOffset calls are rebuilt in place. Only a
 * comparison, or a String Contains, StartsWith or EndsWith call, is stored as the result, which
 * GetCondition wraps as a BinaryCondition with the optional logical operator.
 */
using Torrinix.Filters.Builders;
using System;
using System.Linq;
using System.Linq.Expressions;
using static Torrinix.Filters.Expressions.Serialization.ExpressionExtensions;
namespace Torrinix.Filters.Builders
{
    /// <summary>
    ///     This ExpressionVisitor visits expressions to produce a Condition that contains binary operator (Left, Right, Operator) serializable via JSON.
    /// </summary>
    public class FilterExpressionVisitor : ExpressionVisitor
    {

        /// <summary>
        /// Compared by reference in IsParameterExpression, so callers must pass the same object
        /// that the expression body uses.
        /// </summary>
        private readonly ParameterExpression parameter;
        /// <summary>
        /// Null for a filter's first condition, and AndAlso or OrElse for the conditions
        /// FilterBuilder adds after it.
        /// </summary>
        private readonly ExpressionType? logicalOperator;

        private FilterExpressionVisitor(ParameterExpression parameter, ExpressionType? logicalOperator)
        {
            this.parameter = parameter;
            this.logicalOperator = logicalOperator;
        }

        /// <summary>
        /// Set while visiting, and a later qualifying node overwrites an earlier one. It is checked
        /// with Guard before it is converted.
        /// </summary>
        private Expression? expression;

        /// <summary>
        /// When a filter comes through with a logicalOperator, add it to the condition.  Otherwise, operator isn't part.
        /// </summary>
        public static Condition GetCondition(ParameterExpression parameter, Expression expression, ExpressionType? logicalOperator = null)
        {
            var expressionVisitor = new FilterExpressionVisitor(parameter, logicalOperator);
            expressionVisitor.Visit(expression);
            return expressionVisitor.GetCondition();
        }

        public static Torrinix.Filters.Expressions.Serialization.Expression GetExpression(ParameterExpression parameter, Expression expression, ExpressionType? logicalOperator = null)
        {
            // Runs the same walk as GetCondition but returns the bare serializable expression,
            // with no logical operator attached.
            var expressionVisitor = new FilterExpressionVisitor(parameter, logicalOperator);
            expressionVisitor.Visit(expression);
            return expressionVisitor.GetExpression();
        }

        protected override Expression VisitBinary(BinaryExpression node)
        {
            // Passes Guard the check that both operands are themselves BinaryExpressions, with a
            // message that limits a condition to one BinaryExpression.
            Guard.Throw.ArgumentException(node.Left is BinaryExpression && node.Right is BinaryExpression, "A filter condition may only contain a single BinaryExpression.", null);

            // Only the six comparison operators map to a value. Any other node type, such as
            // AndAlso, maps to null, so it is rebuilt but not recorded.
            ExpressionType? nodeType = node.NodeType switch
            {
                ExpressionType.Equal => ExpressionType.Equal,
                ExpressionType.NotEqual => ExpressionType.NotEqual,
                ExpressionType.GreaterThan => ExpressionType.GreaterThan,
                ExpressionType.LessThan => ExpressionType.LessThan,
                ExpressionType.GreaterThanOrEqual => ExpressionType.GreaterThanOrEqual,
                ExpressionType.LessThanOrEqual => ExpressionType.LessThanOrEqual,
                _ => null
            };

            // Operands are visited first, so captured values on either side are already constants.
            // For x.Age > limit with a captured limit of 18, right becomes Constant(18) and the
            // stored expression is x.Age > 18.
            var left = Visit(node.Left);
            var right = Visit(node.Right);
            var exp = Expression.MakeBinary(node.NodeType, left, right);

            if (nodeType != null)
            {
                expression = exp;
            }

            return exp;
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            // A member chain that ends at the parameter, such as x.Address.City, is returned
            // untouched.
            if (IsParameterExpression(node)) return node;

            // Anything else, such as a captured local or DateTimeOffset.UtcNow used directly as an
            // operand, is compiled and invoked now. The filter therefore holds its value as of
            // build time.
            return Expression.Constant(Expression.Lambda(node).Compile().DynamicInvoke(), node.Type);
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            // A call that touches no parameter and is not rooted in a static member is evaluated
            // and folded to a constant. A call on a static member, such as
            // DateTimeOffset.UtcNow.AddDays(-1), skips this and is rebuilt below with UtcNow kept
            // as a member access.
            if (!IsParameterExpression(node) && !IsStaticExpression(node)) return Visit(Expression.Constant(Expression.Lambda(node).Compile().DynamicInvoke(), node.Type))!;

            Type? declaringType = node.Method.DeclaringType;

            if (declaringType == typeof(System.Linq.Queryable))
            {
                if (node.Method.Name == "Where")
                {
                    // The source is visited, then the quoted predicate is unwrapped and its body
                    // visited. The call node itself is returned unchanged.
                    Visit(node.Arguments[0]);
                    var lambda = (LambdaExpression)StripQuotes(node.Arguments[1]);
                    Visit(lambda.Body);
                    return node;
                }
            }
            else if (declaringType == typeof(System.Linq.Enumerable))
            {
                if (node.Method.Name == "Contains")
                {
                    // For Enumerable.Contains(source, item), the item is visited before the
                    // source, and the original call node is what gets returned.
                    Visit(node.Arguments[1]);
                    Visit(node.Arguments[0]);
                    return node;
                }
            }
            else if (declaringType == typeof(String))
            {
                // These methods produce operands rather than conditions. The call is rebuilt with
                // visited arguments but not recorded, and node.Object is reused without being
                // visited.
                if (node.Method.Name == "CompareTo" || node.Method.Name == "Substring" ||
                    node.Method.Name == "TrimStart" || node.Method.Name == "ToLower" ||
                    node.Method.Name == "ToUpper" || node.Method.Name == "TrimEnd" ||
                    node.Method.Name == "ToLowerInvariant" || node.Method.Name == "ToUpperInvariant" ||
                    node.Method.Name == "Trim")
                {
                    return Expression.Call(node.Object!, node.Method, node.Arguments.Select(a => Visit(a)));
                }

                // These are boolean tests and become the recorded expression. For example,
                // x.Name.StartsWith(prefix) is stored with the captured prefix folded to a
                // constant.
                if (node.Method.Name == "Contains" || node.Method.Name == "EndsWith" || node.Method.Name == "StartsWith")
                {
                    expression = Expression.Call(node.Object!, node.Method, node.Arguments.Select(a => Visit(a)));
                    return expression;
                }

                // Every other String method is rejected with NotSupportedException.
                throw new NotSupportedException($"The String.{node.Method.Name} is not currently supported.");
            }
            else if (declaringType == typeof(DateTimeOffset))
            {
                // Date arithmetic and conversions are rebuilt the same way as the String operand
                // methods, and every other DateTimeOffset method is rejected.
                if (node.Method.Name == "AddYears" ||
                    node.Method.Name == "AddMonths" ||
                    node.Method.Name == "AddDays" ||
                    node.Method.Name == "AddHours" ||
                    node.Method.Name == "AddMinutes" ||
                    node.Method.Name == "AddSeconds" ||
                    node.Method.Name == "AddMilliseconds" ||
                    node.Method.Name == "AddTicks" ||
                    node.Method.Name == "ToUniversalTime" ||
                    node.Method.Name == "ToUnixTimeMilliseconds" ||
                    node.Method.Name == "ToUnixTimeSeconds")
                {
                    return Expression.Call(node.Object!, node.Method, node.Arguments.Select(a => Visit(a)));
                }

                throw new NotSupportedException($"The DateTimeOffset.{node.Method.Name} is not currently supported.");
            }

            // A call on any other declaring type that reaches this point is rejected.
            throw new NotSupportedException($"The {node.Method.DeclaringType}.{node.Method.Name} is not currently supported.");
        }

        private static Expression StripQuotes(Expression e)
        {
            // Lambdas passed to Queryable methods arrive wrapped in Quote nodes, and every layer
            // is removed.
            while (e.NodeType == ExpressionType.Quote)
            {
                e = ((UnaryExpression)e).Operand;
            }
            return e;
        }

        /// <summary>
        /// A chain counts as parameter-based when it bottoms out at this exact parameter object.
        /// Members walk to their target, instance calls walk to their object, and static calls
        /// qualify if any argument does.
        /// </summary>
        private bool IsParameterExpression(Expression expression)
        {
            if (expression is ParameterExpression expressionNodeTypeParameterExpression && expressionNodeTypeParameterExpression == parameter)
            {
                return true;
            }

            if (expression is MemberExpression expressionNodeTypeMemberExpression)
            {
                return IsParameterExpression(expressionNodeTypeMemberExpression!.Expression!);
            }

            if (expression is MethodCallExpression expressionNodeTypeMethodCallExpression)
            {
                return expressionNodeTypeMethodCallExpression.Object == null ? expressionNodeTypeMethodCallExpression.Arguments.Any(IsParameterExpression) : IsParameterExpression(expressionNodeTypeMethodCallExpression.Object);
            }

            return false;
        }

        private bool IsStaticExpression(Expression expression)
        {
            if (expression is MemberExpression whereArgumentExpressionMemberExpression)
            {
                // A member access with no target is a static member and ends the chain as static.
                // Otherwise the walk continues toward the root.
                if (whereArgumentExpressionMemberExpression.NodeType == ExpressionType.MemberAccess && whereArgumentExpressionMemberExpression.Expression == null)
                {
                    return true;
                }

                var argumentExpressionNodeTypeMemberExpression = whereArgumentExpressionMemberExpression;
                return IsStaticExpression(argumentExpressionNodeTypeMemberExpression!.Expression!);
            }

            if (expression is MethodCallExpression argumentExpressionNodeTypeMethodCallExpression)
            {
                // Only instance calls continue. A static call has a null Object, and the next step
                // reports that as not static.
                return IsStaticExpression(argumentExpressionNodeTypeMethodCallExpression.Object!);
            }

            return false;
        }

        private Condition GetCondition()
        {
            Guard.Verify.IsNotNull(expression);
            // AsSerializeable, imported with using static from ExpressionExtensions, produces the
            // serialization model's Expression that the condition carries.
            return new BinaryCondition(expression.AsSerializeable(), logicalOperator);
        }

        private Torrinix.Filters.Expressions.Serialization.Expression GetExpression()
        {
            Guard.Verify.IsNotNull(expression);
            return expression.AsSerializeable();
        }
    }
}
