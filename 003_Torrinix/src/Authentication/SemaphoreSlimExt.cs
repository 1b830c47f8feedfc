/*
 * A SemaphoreSlim that records disposal in IsDisposed; only SafeDispose or internal code sets the
 * flag, while a direct Dispose call does not.
 */
using System.Threading;

namespace Torrinix.Authentication
{
    public sealed class SemaphoreSlimExt : SemaphoreSlim
    {
        public SemaphoreSlimExt(int initialCount) : base(initialCount) { }

        public bool IsDisposed { get; internal set; } = false;

        public void SafeDispose()
        {
            base.Dispose();
            IsDisposed = true;
        }
    }
}
