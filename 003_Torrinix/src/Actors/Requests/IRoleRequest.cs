using Torrinix.Actors.Authorization;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests
{
    /// <summary>
    /// Represents a request for the grain to manage roles.
    /// </summary>
    /// <remarks>This interface is typically implemented by any request needing to manage roles on the grain.</remarks>
    public interface IRoleRequest : IGraphSerializable
    {
        /// <summary>
        /// Gets the principal associated with the request.
        /// </summary>
        Guid PrincipalId { get; }

        /// <summary>
        /// Gets the role being managed by the request.
        /// </summary>
        RoleQualifier Role { get; }
    }
}
