/*
 * Holds an ESS section's brand, model, rated capacity and serial number, and decides equality
 * against another ConfigEss. Equals first rejects a differing IsInstalled or missing-field status.
 * It can then copy the other object's ConfigState onto this one, so calling it can change this
 * instance. Last, it compares the full JSON serialisation of both objects.
 */
using System.Text.Json;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigEss : ConfigHomeEnergyStation
    {
        public string Brand
        {
            get => Get<string>();
            set => Set(value);
        }

        public override bool IsRequiredPropertyMissing
        {
            // Only an installed unit can lack fields: it needs a non-empty serial number and a
            // non-null brand and model. RatedKwh is not checked, so zero passes.
            get => IsInstalled && (string.IsNullOrEmpty(this.SerialNumber) || this.Brand == null || this.Model == null);
        }

        public string Model
        {
            get => Get<string>();
            set => Set(value);
        }

        public decimal RatedKwh
        {
            get => Get<decimal>();
            set => Set(value);
        }

        public string SerialNumber
        {
            get => Get<string>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigEss;
            if (other == null)
            {
                return false;
            }

            if (IsInstalled != other.IsInstalled || IsRequiredPropertyMissing != other.IsRequiredPropertyMissing)
            {
                return false;
            }

            // Once this section takes the other's state, ConfigState no longer differs between the
            // two serialised forms, so a pending or error state alone does not make them unequal.
            if (ConfigState == ConfigState.ConfiguredNotSaved || ConfigState == ConfigState.ErrorOrMissing)
            {
                ConfigState = other.ConfigState;
            }

            // Serialisation covers every public property, including Id, IsSynced and IsInstalled,
            // so any difference there counts.
            if (JsonSerializer.Serialize(this) != JsonSerializer.Serialize(other))
            {
                return false;
            }

            return true;
        }
    }
}
