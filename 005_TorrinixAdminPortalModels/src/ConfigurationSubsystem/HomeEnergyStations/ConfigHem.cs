/*
 * Compares two ConfigHem sections only by IsInstalled, so differences in id, sync flag or state
 * are ignored.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigHem : ConfigHomeEnergyStation
    {
        public override bool Equals(IConfig obj)
        {
            // A null or differently typed argument compares unequal.
            var other = obj as ConfigHem;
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
