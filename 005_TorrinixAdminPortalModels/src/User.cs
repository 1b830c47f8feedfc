using System;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;

namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// Plain data holder without change notification, unlike Group. Id is Guid.Empty until set, and
    /// UserAcceptedTermsVersion has no default, so it may be null.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Gets or sets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the information.
        /// </summary>
        /// <value>
        /// The information.
        /// </value>
        public string InfoNormalized { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>
        /// The role.
        /// </value>
        public UserRole Role { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public ItemState State { get; set; }

        /// <summary>
        /// Gets or sets the version of the terms the user accepted.
        /// </summary>
        public string UserAcceptedTermsVersion { get; set; }
    }
}
