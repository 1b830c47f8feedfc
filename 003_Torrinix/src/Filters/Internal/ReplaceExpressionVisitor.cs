using System.Linq.Expressions;

namespace Torrinix.Filters.Internal;

/// <summary>
/// Replaces every occurrence of one expression node (usually a lambda parameter) with another.
/// </summary>
internal sealed class ReplaceExpressionVisitor(Expression oldValue, Expression newValue) : ExpressionVisitor
{
    public override Expression? Visit(Expression? node) => node == oldValue ? newValue : base.Visit(node);
}
