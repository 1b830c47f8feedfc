/*
 * Two ConfigAts sections are equal when their IsInstalled values match. State reset comes from
 * ConfigHomeEnergyStation.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigAts : ConfigHomeEnergyStation
    {
        public override bool Equals(IConfig obj)
        {
            // A null argument, or any other IConfig type, fails the cast and compares unequal.
            var other = obj as ConfigAts;
            if (other == null)
            {
                return false;
            }

            if (IsInstalled != other.IsInstalled)
            {
                return false;
            }

            return true;
        }
    }
}
