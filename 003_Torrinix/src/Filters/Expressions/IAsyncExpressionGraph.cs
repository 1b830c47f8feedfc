/*
 * Contract for an asynchronous consumer that receives items one by one.
 */
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions;

public interface IAsyncExpressionGraph<T>
{
    Task OnNextAsync(T item);
}
