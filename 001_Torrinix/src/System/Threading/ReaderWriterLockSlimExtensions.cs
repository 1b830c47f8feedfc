namespace System.Threading;

/// <summary>
/// <see cref="ReaderWriterLockSlim"/> Extensions.
/// </summary>
public static class ReaderWriterLockSlimExtensions
{
    /// <summary>
    /// Executes the lock with boolean,
    /// </summary>
    /// <param name="readerWriterLockSlim">The ReaderWriterLockSlim.</param>
    /// <param name="value">The result value.</param>
    /// <param name="create">A function to produce the value.</param>
    /// <returns>The result value.</returns>
    public static bool Execute(this ReaderWriterLockSlim readerWriterLockSlim, ref bool value, Func<Task<bool>> create)
    {
        // An upgradeable read lock admits only one holder at a time, so concurrent callers are
        // serialized even when the value is set.
        readerWriterLockSlim.EnterUpgradeableReadLock();
        try
        {
            if (!value)
            {
                readerWriterLockSlim.EnterWriteLock();
                try
                {
                    // Checked again under the write lock, though the upgradeable lock already
                    // excludes other creators.
                    if (!value)
                    {
                        // Blocks on the task while holding the write lock; a create that needs
                        // this lock, or needs a blocked synchronization context, deadlocks.
                        value = create().GetAwaiter().GetResult();
                        return value;
                    }
                }
                finally
                {
                    // The safe exit checks ownership so an exception thrown before the lock was
                    // taken does not raise a second error.
                    readerWriterLockSlim.SafeExitWriteLock();
                }
            }
        }
        finally
        {
            readerWriterLockSlim.SafeExitUpgradeableReadLock();
        }

        // A false result is not cached, so create runs again on every call until it returns true.
        return value;
    }

    /// <summary>
    /// Executes the lock.
    /// </summary>
    /// <typeparam name="T">The result value type.</typeparam>
    /// <param name="readerWriterLockSlim">The ReaderWriterLockSlim.</param>
    /// <param name="value">The result value.</param>
    /// <param name="create">A function to produce the value.</param>
    /// <returns>The result value.</returns>
    public static T Execute<T>(this ReaderWriterLockSlim readerWriterLockSlim, ref T value, Func<T> create) where T : class
    {
        readerWriterLockSlim.EnterUpgradeableReadLock();
        try
        {
            if (value is null)
            {
                readerWriterLockSlim.EnterWriteLock();
                try
                {
                    if (value is null)
                    {
                        value = create();
                        return value;
                    }
                }
                finally
                {
                    readerWriterLockSlim.SafeExitWriteLock();
                }
            }
        }
        finally
        {
            readerWriterLockSlim.SafeExitUpgradeableReadLock();
        }

        return value;
    }

    /// <summary>
    /// Executes the lock asynchronously.
    /// </summary>
    /// <typeparam name="T">The result value type.</typeparam>
    /// <param name="readerWriterLockSlim">The ReaderWriterLockSlim.</param>
    /// <param name="value">The result value.</param>
    /// <param name="create">A function to produce the value.</param>
    /// <returns>The result value.</returns>
    public static T Execute<T>(this ReaderWriterLockSlim readerWriterLockSlim, ref T value, Func<Task<T>> create) where T : class
    {
        readerWriterLockSlim.EnterUpgradeableReadLock();
        try
        {
            if (value is null)
            {
                readerWriterLockSlim.EnterWriteLock();
                try
                {
                    if (value is null)
                    {
                        value = create().GetAwaiter().GetResult();
                        return value;
                    }
                }
                finally
                {
                    readerWriterLockSlim.SafeExitWriteLock();
                }
            }
        }
        finally
        {
            readerWriterLockSlim.SafeExitUpgradeableReadLock();
        }

        return value;
    }

    /// <summary>
    /// Safely exits the upgradeable read lock.
    /// </summary>
    public static void SafeExitUpgradeableReadLock(this ReaderWriterLockSlim readerWriterLockSlim)
    {
        // ReaderWriterLockSlim throws when exiting a lock not held, so these helpers check first.
        if (readerWriterLockSlim.IsUpgradeableReadLockHeld)
            readerWriterLockSlim.ExitUpgradeableReadLock();
    }

    /// <summary>
    /// Safely exits the write lock.
    /// </summary>
    public static void SafeExitWriteLock(this ReaderWriterLockSlim readerWriterLockSlim)
    {
        if (readerWriterLockSlim.IsWriteLockHeld)
            readerWriterLockSlim.ExitWriteLock();
    }
}
