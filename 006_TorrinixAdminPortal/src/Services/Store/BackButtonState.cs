/*
 * Holds one settable IsBackToDevice flag with no change notification; SetIsBackToDevice overwrites
 * it on each call.
 */
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store;

public class BackButtonState : IBackButtonState, ISingletonService
{

    public bool IsBackToDevice { get; private set; }


    public void SetIsBackToDevice(bool isBackToDevice)
    {
        IsBackToDevice = isBackToDevice;
    }
}
