namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// NONE marks that no device action is chosen: the device's details show, where a confirmed action returns to (Details).
    /// </summary>
    public enum DeviceActionEnum
    {
        OsUpdate,
        EVChargeManagement,
        DeviceReboot,
        ChangeAvailability,
        NONE,
        Details = NONE
    }
}
