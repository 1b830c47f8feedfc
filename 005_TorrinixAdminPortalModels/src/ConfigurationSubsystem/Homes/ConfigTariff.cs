/*
 * Holds a utility and tariff name and sets ConfigState to Configured once either one is filled in.
 * Both getters turn an unset or null value into an empty string, so they never return null.
 */
namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes
{
    public class ConfigTariff : ConfigBase
    {
        public override ConfigCatagory Catagory { get; set; } = ConfigCatagory.Home;

        /// <summary>
        /// Fields count as missing only when a utility is set without a tariff name; a tariff name
        /// alone, or neither, does not count.
        /// </summary>
        public override bool IsRequiredPropertyMissing => !string.IsNullOrEmpty(this.Utility) && string.IsNullOrEmpty(this.TariffName);

        public string TariffName
        {
            get => this.Get<string>() ?? string.Empty;
            set => this.Set(value);
        }

        public string Utility
        {
            get => this.Get<string>() ?? string.Empty;
            set => this.Set(value);
        }

        /// <summary>
        /// A plain auto-property: changing it raises no notification, and Equals ignores it.
        /// </summary>
        public string MeterId { get; set; }

        public override bool Equals(IConfig obj)
        {
            var other = obj as ConfigTariff;

            if (other == null)
            {
                return false;
            }

            if (this.IsRequiredPropertyMissing != other.IsRequiredPropertyMissing)
            {
                return false;
            }

            if (this.TariffName != other.TariffName || this.Utility != other.Utility)
            {
                return false;
            }

            return true;
        }

        public override void ResetConfigState()
        {
            if (this.IsSynced == false)
            {
                ConfigState = ConfigState.ConfiguredNotSync;
            }
            else
            {
                // Example: a set Utility with an empty TariffName still gives Configured here,
                // even though IsRequiredPropertyMissing is true.
                ConfigState = string.IsNullOrEmpty(this.TariffName) && string.IsNullOrEmpty(this.Utility) ? ConfigState.NotConfigured : ConfigState.Configured;
            }
        }
    }
}
