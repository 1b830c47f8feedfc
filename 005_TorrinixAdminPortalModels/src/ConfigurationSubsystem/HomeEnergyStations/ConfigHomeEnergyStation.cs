/*
 * Base for the station sections. It stores IsInstalled in the notifying property store and tags
 * each section with the HomeEnergyStation category. By default it derives ConfigState from the
 * sync flag and the installation flag.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public abstract class ConfigHomeEnergyStation : ConfigBase
    {
        public bool IsInstalled
        {
            get => Get<bool>();
            set => Set(value);
        }

        public override ConfigCatagory Catagory
        {
            get;
            set;
        } = ConfigCatagory.HomeEnergyStation;

        public override void ResetConfigState()
        {
            // Only an explicit false counts as unsynced; a null IsSynced falls through, so an
            // installed unit becomes Configured.
            if (IsSynced == false)
            {
                ConfigState = ConfigState.ConfiguredNotSync;
            }
            else
            {
                ConfigState = IsInstalled ? ConfigState.Configured : ConfigState.NotConfigured;
            }
        }
    }
}
