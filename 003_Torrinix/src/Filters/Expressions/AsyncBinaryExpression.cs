using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions;

/// <summary>
/// An <see cref="AsyncExpression{T}"/> that evaluates one predicate against the value of each
/// <see cref="AsyncExpressionState{T}">expression state</see> and publishes the result.
/// </summary>
/// <typeparam name="T">The type of values in the expression states.</typeparam>
public sealed class AsyncBinaryExpression<T> : AsyncExpression<T>
{
    private readonly Func<T, bool> predicate;
    private readonly int expressionId;

    /// <param name="expression">The predicate, compiled once.</param>
    /// <param name="expressionId">The slot of this expression in the expression states.</param>
    public AsyncBinaryExpression(Expression<Func<T, bool>> expression, int expressionId)
    {
        predicate = expression.Compile();
        this.expressionId = expressionId;
    }

    internal override async Task OnNextAsync(AsyncExpressionState<T> item)
    {
        // Each state is evaluated once per expression, however many groups share it.
        if (HasSubscribers && item.ShouldEvaluateExpression(expressionId))
        {
            await OnNextAsync((item, predicate(item.Value))).ConfigureAwait(false);
        }
    }
}
