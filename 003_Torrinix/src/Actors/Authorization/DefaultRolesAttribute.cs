using System;

namespace Torrinix.Actors.Authorization
{
    /// <summary>
    /// Defines the default roles for Customer (I.e. Subscriber) entity instances.
    /// </summary>
    public sealed class DefaultRolesAttribute
        : Attribute
    {
        /// <summary>
        /// Initializes an instance of <see cref="DefaultRolesAttribute" />.
        /// </summary>
        /// <param name="roles">Expected default roles.</param>
        public DefaultRolesAttribute( params RoleQualifier[] roles )
        {
            // The array is kept as passed, not copied; with no arguments params gives an empty
            // array, not null.
            Roles = roles;
        }

        /// <summary>
        /// Gets the default roles for the Customer (I.e. Subscriber) entity instances.
        /// </summary>
        /// <value>
        /// Expected default roles.
        /// </value>
        public RoleQualifier[] Roles{ get; }
    }
}
