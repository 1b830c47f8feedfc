using System.Runtime.CompilerServices;
namespace System
{
    /// <summary>
    /// Provides a mechanism for receiving push-based notifications asynchronously.
    /// </summary>
    /// <typeparam name="T">The object that provides notification information.</typeparam>
    public interface IAsyncObserver<in T>
    {
        /// <summary>
        /// Provides the observer with new data.
        /// </summary>
        /// <param name="item">The current notification information.</param>
        /// <returns>Task.</returns>
        Task OnNextAsync(T item);

        /// <summary>
        /// Notifies the observer that the provider has experienced an error condition.
        /// </summary>
        /// <param name="ex">An object that provides additional information about the error.</param>
        /// <returns>Task</returns>
        Task OnErrorAsync(Exception ex);

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        /// <returns>Task.</returns>
        Task OnCompletedAsync();
    }
}
