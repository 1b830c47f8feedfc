/*
 * Describes a home's electrical panel ratings and sets its ConfigState from whether the main
 * breaker and main busbar ratings are present. Equals can first copy the other section's state. It
 * then compares the JSON serialisations of both objects, so sub-panel values, IsInstalled, Id and
 * IsSynced all count. Unlike the station sections, missing fields here decide the state whatever
 * IsInstalled is.
 */
using System.Text.Json;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes
{
    public class ConfigHome : ConfigBase
    {
        public override ConfigCatagory Catagory { get; set; } = ConfigCatagory.Home;

        public bool IsInstalled
        {
            get => Get<bool>();
            set => Set(value);
        }

        public uint? MainBreakerAmps
        {
            get => Get<uint?>();
            set => Set(value);
        }

        public int? MainPanelBusbarRatingAmps
        {
            get => Get<int?>();
            set => Set(value);
        }

        public override bool IsRequiredPropertyMissing
        {
            get
            {
                // Null and zero both count as missing for either main rating, while sub-panel
                // ratings are optional. Example: MainBreakerAmps 200 with a null busbar rating is
                // missing; 200 with 225 is complete.
                if ((!this.MainBreakerAmps.HasValue || this.MainBreakerAmps == 0)
                    || (!this.MainPanelBusbarRatingAmps.HasValue || this.MainPanelBusbarRatingAmps == 0))
                {
                    return true;
                }

                return false;
            }
        }

        public int? SubPanelBusbarRatingAmps
        {
            get => Get<int?>();
            set => Set(value);
        }

        public int? SubPanelMainBreakerRatingAmps
        {
            get => Get<int?>();
            set => Set(value);
        }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigHome;

            if (other == null)
            {
                return false;
            }

            // Taking the other's state keeps a pending or error state from making the serialised
            // forms differ.
            if (this.ConfigState == ConfigState.ConfiguredNotSaved || this.ConfigState == ConfigState.ErrorOrMissing)
            {
                this.ConfigState = other.ConfigState;
            }

            if (JsonSerializer.Serialize(this) != JsonSerializer.Serialize(other))
            {
                return false;
            }

            return true;
        }

        public override void ResetConfigState()
        {
            if (IsSynced == false)
            {
                this.ConfigState = ConfigState.ConfiguredNotSync;
            }
            else
            {
                // A null IsSynced counts as synced, so the state then follows the missing-field
                // check alone.
                this.ConfigState = this.IsRequiredPropertyMissing ? ConfigState.NotConfigured : ConfigState.Configured;
            }
        }
    }
}
