namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// NONE marks that no device action is chosen.
    /// </summary>
    public enum DeviceActionEnum
    {
        OsUpdate,
        EVChargeManagement,
        DeviceReboot,
        ChangeAvailability,
        NONE,
        Details
    }
}
