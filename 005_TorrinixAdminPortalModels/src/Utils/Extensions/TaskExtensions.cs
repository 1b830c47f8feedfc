/*
 * Awaits a sequence of tasks together by passing it to Task.WhenAll.
 */
namespace Torrinix.AdminPortal.Utils.Extensions;

public static class TaskExtensions
{
    public static Task WhenAllAsync(this IEnumerable<Task> tasks) => Task.WhenAll(tasks);
}
