/*
 * A Group with contact details. Each added property uses the same Get and Set as Group and returns
 * an empty string instead of null, and GroupFilter can filter it like any Group.
 */
namespace Torrinix.AdminPortal.Models
{
    public class SupportCompany : Group
    {
        /// <summary>
        /// Gets or sets the contact number.
        /// </summary>
        public string ContactNumber
        {
            get => Get<string>() ?? string.Empty;
            set => Set(value);
        }

        public string Department
        {
            get => Get<string>() ?? string.Empty;
            set => Set(value);
        }

        public string Email
        {
            get => Get<string>() ?? string.Empty;
            set => Set(value);
        }

        public string WebSite
        {
            get => Get<string>() ?? string.Empty;
            set => Set(value);
        }
    }
}
