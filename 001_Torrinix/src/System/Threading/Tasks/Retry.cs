namespace System.Threading.Tasks;

/// <summary>
/// Retries a task.
/// </summary>
public static class Retry
{
    private static readonly Random Jitterer = new();

    /// <summary>
    /// Waits exponentially.
    /// </summary>
    /// <param name="attempt">The attempt.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> value.</param>
    /// <returns>A <see cref="Task"/> value.</returns>
    public static Task ExponentialWaitAsync(int attempt, CancellationToken cancellationToken = default) => Task.Delay(TimeSpan.FromSeconds(Math.Pow(2, attempt)) + TimeSpan.FromMilliseconds(Jitterer.Next(0, 500)), cancellationToken);

    /// <summary>
    /// Gradient wait asynchronous.
    /// </summary>
    /// <param name="attempt">The attempt.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> value.</param>
    /// <returns>A <see cref="Task"/> value.</returns>
    public static Task GradientWaitAsync(int attempt, CancellationToken cancellationToken = default) => Task.Delay(TimeSpan.FromSeconds(2 * attempt) + TimeSpan.FromMilliseconds(Jitterer.Next(0, 500)), cancellationToken);

    /// <summary>
    /// Expontential sleep.
    /// </summary>
    /// <param name="attempt">The attempt.</param>
    public static void ExpontentialSleep(int attempt) => Thread.Sleep(TimeSpan.FromSeconds(Math.Pow(2, attempt)) + TimeSpan.FromMilliseconds(Jitterer.Next(0, 500)));
}
