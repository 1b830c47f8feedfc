/*
 * Each tab has an explicit number, and no tab uses 9.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum DeviceTabEnum
    {
        Overview = 0,
        Forecast = 1,
        Home = 2,
        Grid = 3,
        EV = 4,
        PV = 5,
        ESS = 6,
        Constraints = 7,
        Controller = 8,
        AmpCt = 10
    }
}
