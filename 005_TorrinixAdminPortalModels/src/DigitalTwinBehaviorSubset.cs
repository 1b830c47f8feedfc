/*
 * Four behaviour subsets: AC charger, DC charger, ESS and PSPGrid.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum DigitalTwinBehaviorSubset
    {
        ACCharger,
        DCCharger,
        ESS,
        PSPGrid
    }
}
