/*
 * Holds a PV array's hardware and layout data, decides whether required fields are missing, and
 * compares two sections. Equals rejects a differing installation or missing-field status. When
 * this section is ConfiguredNotSaved or ErrorOrMissing, Equals copies the other section's
 * ConfigState. It then compares JSON serialisations of every public property. ResetConfigState is
 * inherited, so the state depends only on the sync flag and IsInstalled, not on missing fields.
 */
using Torrinix.Actors.Devices.SolarPanels;
using System.Text.Json;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations
{
    public class ConfigPv : ConfigHomeEnergyStation
    {
        /// <summary>
        /// Nullable, so "no height chosen" stays distinct from any enum value; the missing-field
        /// check relies on that null.
        /// </summary>
        public SolarPanelArrayHeight? PvArrayHeight
        {
            get => Get<SolarPanelArrayHeight?>();
            set => Set(value);
        }

        public int Azimuth
        {
            get => Get<int>();
            set => Set(value);
        }

        public string Brand
        {
            get => Get<string>();
            set => Set(value);
        }

        public override bool IsRequiredPropertyMissing
        {
            get
            {
                // An array that is not installed never counts as missing fields, whatever its
                // values.
                if (!IsInstalled)
                {
                    return false;
                }

                // Example: an installed array with Brand and Model set, 2 in parallel, 10 in
                // series, a height chosen, azimuth 180 and tilt 0 passes. NumberInSeries 0 or Tilt
                // -5 fails. Surface and MountingStandoff are optional.
                return this.Brand == null
                    || this.Model == null
                    || this.NumberInParallel <= 0
                    || this.PvArrayHeight == null
                    || this.NumberInSeries <= 0
                    || this.Azimuth < 0
                    || this.Tilt < 0;
            }
        }

        public string Model
        {
            get => Get<string>();
            set => Set(value);
        }

        public string? MountingStandoff
        {
            get => Get<string>();
            set => Set(value);
        }

        public int NumberInParallel
        {
            get => Get<int>();
            set => Set(value);
        }

        public int NumberInSeries
        {
            get => Get<int>();
            set => Set(value);
        }

        public string? Surface
        {
            get => Get<string>();
            set => Set(value);
        }

        public int Tilt
        {
            get => Get<int>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigPv;
            if (other == null)
            {
                return false;
            }

            if (IsInstalled != other.IsInstalled || IsRequiredPropertyMissing != other.IsRequiredPropertyMissing)
            {
                return false;
            }

            // Taking the other's state keeps a pending or error state from making the serialised
            // forms differ.
            if (ConfigState == ConfigState.ConfiguredNotSaved || ConfigState == ConfigState.ErrorOrMissing)
            {
                ConfigState = other.ConfigState;
            }

            if (JsonSerializer.Serialize(this) != JsonSerializer.Serialize(other))
            {
                return false;
            }

            return true;
        }
    }
}
