/*
 * Holds one back-navigation flag, readable through the property and changed only through
 * SetIsBackToDevice.
 */
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store;

public interface IBackButtonState : ISingletonService
{
    bool IsBackToDevice { get; }

    void SetIsBackToDevice(bool isBackToDevice);
}
