/*
 * Records a section's AC and DC charging protocols and derives its ConfigState from them. Equals
 * copies the other section's state when this one is ConfiguredNotSaved or ErrorOrMissing, which
 * changes this instance. It then compares the full JSON serialisations of both objects.
 */
using Torrinix.Actors.Devices.ElectricVehicles;
using System.Text.Json;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigEvConnectors : ConfigHomeEnergyStation
    {
        public EvAcChargingProtocol EvAcType
        {
            get => Get<EvAcChargingProtocol>();
            set => Set(value);
        }

        public EvDcChargingProtocol EvDcType
        {
            get => Get<EvDcChargingProtocol>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigEvConnectors;
            if (other == null)
            {
                return false;
            }

            if (ConfigState == ConfigState.ConfiguredNotSaved || ConfigState == ConfigState.ErrorOrMissing)
            {
                ConfigState = other.ConfigState;
            }

            // IsInstalled, Id and IsSynced are public, so they take part here even though none is
            // checked on its own.
            if (JsonSerializer.Serialize(this) != JsonSerializer.Serialize(other))
            {
                return false;
            }

            return true;
        }

        public override void ResetConfigState()
        {
            // Only an explicit false counts as unsynced; a null IsSynced goes on to the port
            // check.
            if (IsSynced == false)
            {
                ConfigState = ConfigState.ConfiguredNotSync;
            }
            else
            {
                // Example: NoACPort together with NoDCPort gives NotConfigured, while a real port
                // on either side gives Configured. IsInstalled plays no part here.
                ConfigState = EvAcType == EvAcChargingProtocol.NoACPort && EvDcType == EvDcChargingProtocol.NoDCPort ? ConfigState.NotConfigured : ConfigState.Configured;
            }
        }
    }
}
