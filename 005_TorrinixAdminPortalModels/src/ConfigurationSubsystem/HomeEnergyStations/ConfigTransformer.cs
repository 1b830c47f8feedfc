/*
 * Tracks two installation flags, IsAC1Installed and IsAC2Installed. It bases both equality and
 * ConfigState on them instead of the inherited IsInstalled.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigTransformer : ConfigHomeEnergyStation
    {
        public bool IsAC1Installed
        {
            get => Get<bool>();
            set => Set(value);
        }

        public bool IsAC2Installed
        {
            get => Get<bool>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigTransformer;
            if (other == null)
            {
                return false;
            }

            // Only the two flags are compared; IsInstalled, id, sync flag and state do not affect
            // equality.
            if (this.IsAC1Installed != other.IsAC1Installed || this.IsAC2Installed != other.IsAC2Installed)
            {
                return false;
            }

            return true;
        }

        public override void ResetConfigState()
        {
            if (IsSynced == false)
            {
                ConfigState = ConfigState.ConfiguredNotSync;
            }
            else
            {
                // Example: AC1 false with AC2 true gives Configured, and both false gives
                // NotConfigured.
                ConfigState = this.IsAC1Installed || this.IsAC2Installed ? ConfigState.Configured : ConfigState.NotConfigured;
            }
        }
    }
}
