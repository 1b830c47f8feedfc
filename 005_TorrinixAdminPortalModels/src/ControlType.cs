/*
 * Three control kinds: export, consumption and DC discharge.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum ControlType
    {
        Export,
        Consumption,
        DcDischarge
    }
}
