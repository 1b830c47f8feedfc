/*
 * Adds a UpsType string to a station section. Sections are compared by installation, missing-field
 * status and that string.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigUps : ConfigHomeEnergyStation
    {
        public string UpsType
        {
            get => Get<string>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigUps;
            if (other == null)
            {
                return false;
            }

            // This class does not override IsRequiredPropertyMissing, so it is false on both sides
            // and the check reduces to IsInstalled.
            if (IsInstalled != other.IsInstalled || IsRequiredPropertyMissing != other.IsRequiredPropertyMissing)
            {
                return false;
            }

            // Copying the other's state only affects later reads, because the type comparison
            // below does not look at ConfigState.
            if (ConfigState == ConfigState.ConfiguredNotSaved || ConfigState == ConfigState.ErrorOrMissing)
            {
                ConfigState = other.ConfigState;
            }

            if (UpsType != other.UpsType)
            {
                return false;
            }

            return true;
        }
    }
}
