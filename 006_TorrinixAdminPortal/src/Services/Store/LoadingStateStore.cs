/*
 * Tracks whether the app is loading, starting as true; every SetLoadingState call raises
 * OnLoadingStateChanged, even when the value is unchanged.
 */
using Torrinix.AdminPortal.Services.Base;
using System;

namespace Torrinix.AdminPortal.Services.Store;

public class LoadingStateStore : ILoadingStateStore, ISingletonService
{

    public bool IsLoading { get; private set; } = true;

    public event Action? OnLoadingStateChanged;

    public void SetLoadingState(bool isLoading)
    {
        IsLoading = isLoading;

        NotifyStateChanged();
    }

    private void NotifyStateChanged()
    {
        OnLoadingStateChanged?.Invoke();
    }
}
