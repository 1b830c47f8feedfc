/*
 * Holds charging, discharging and export choices for the Orchestrate category. They start as
 * Backup charging, GridOnly discharging and exporting off. Equals compares the three choices.
 * ResetConfigState marks the section Configured unless IsSynced is explicitly false.
 */
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.Optimizer
{
    public class ConfigOptimizerPriority : ConfigBase
    {
        public override ConfigCatagory Catagory { get; set; } = ConfigCatagory.Orchestrate;

        /// <summary>
        /// The defaults go through the property setters, so they land in the notifying property
        /// store and read back as values, not null.
        /// </summary>
        public ConfigOptimizerPriority()
        {
            this.ExportingEnabled = false;
            this.ChargingPriority = Torrinix.Actors.Devices.Selmelix.ChargingPriority.Backup;
            this.DischargingPriority = Torrinix.Actors.Devices.Selmelix.DischargingPriority.GridOnly;
        }

        public ChargingPriority? ChargingPriority
        {
            get => this.Get<ChargingPriority?>();
            set => this.Set(value);
        }

        public DischargingPriority? DischargingPriority
        {
            get => this.Get<DischargingPriority?>();
            set => this.Set(value);
        }

        public bool? ExportingEnabled
        {
            get => this.Get<bool?>();
            set => this.Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigOptimizerPriority;

            // With a null or differently typed argument, other?.X is null, so the result is false
            // unless this section's value is null too.
            if (this.ExportingEnabled != other?.ExportingEnabled)
            {
                return false;
            }

            if (this.DischargingPriority != other?.DischargingPriority)
            {
                return false;
            }

            if (this.ChargingPriority != other?.ChargingPriority)
            {
                return false;
            }

            return true;
        }

        public override void ResetConfigState()
        {
            this.ConfigState = this.IsSynced == false ? ConfigState.ConfiguredNotSync : ConfigState.Configured;
        }
    }
}
