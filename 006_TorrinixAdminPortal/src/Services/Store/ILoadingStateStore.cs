/*
 * One shared loading flag, changed through SetLoadingState, with OnLoadingStateChanged for
 * listeners.
 */
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store;

public interface ILoadingStateStore : ISingletonService
{
    event Action OnLoadingStateChanged;

    bool IsLoading { get; }

    void SetLoadingState(bool isLoading);
}
