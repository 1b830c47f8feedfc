using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationPermissionsExtensions
{
    /// <summary>
    /// Adds a permission to the HES application
    /// </summary>
    /// <param name="application">The application to add the permission to</param>
    /// <param name="itemType">The type or parameter to add the permission for</param>
    /// <param name="permissions">The permissions to grant on the given type or parameter</param>
    /// <param name="category">The permission category (controls or settings)</param>
    /// <returns>The updated HES application or null if no changes are required</returns>
    public static HesApplication? AddPermission(this HesApplication application, string itemType, Permissions permissions,
        PermissionCategories category = PermissionCategories.Controls)
    {
        var scope = BuildPermissionScope(category, itemType, permissions);

        // An empty scope list is handled like a missing one, so a fresh permissions object is
        // created.
        if (application.Permissions == null || !application.Permissions.Scopes.Any())
        {
            return application with
            {
                Permissions = new HesApplicationPermissions(new[] { scope })
            };
        }

        // Scopes are compared as exact strings. The same type with a different flag combination
        // becomes a separate scope, and its rights are merged only when read back.
        if (!application.Permissions.Scopes.Contains(scope))
        {
            var permissionScopes = application.Permissions.Scopes.ToList();
            return application with
            {
                Permissions = new HesApplicationPermissions(permissionScopes.Append(scope))
            };
        }

        // A null result tells the caller nothing changed and there is nothing to save.
        return null;
    }

    /// <summary>
    /// Builds a permission scope string from the given parameters
    /// </summary>
    /// <param name="category">The permission category</param>
    /// <param name="itemType">The item type or parameter</param>
    /// <param name="permissions">The permissions</param>
    /// <returns>The permission scope string</returns>
    public static string BuildPermissionScope(PermissionCategories category, string itemType, Permissions permissions)
    {
        if (category == PermissionCategories.Controls)
        {
            // The parsed enum value is written instead of the raw input, so the scope holds the
            // enum's own spelling. A type that parses as neither enum is rejected rather than
            // stored.
            if (Enum.TryParse<CurveType>(itemType, out var curveType))
            {
                return $"{category}.{curveType}.{permissions}";
            }

            if (Enum.TryParse<RestrictionType>(itemType, out var restrictionType))
            {
                return $"{category}.{restrictionType}.{permissions}";
            }

            throw new ArgumentException(
                $"Unable to parse the item type for the permission category {category}");
        }

        // Non-control categories keep the item type exactly as given.
        return $"{category}.{itemType}.{permissions}";
    }

    /// <summary>
    /// Checks whether the given application has the given right(s) for the given control definition
    /// </summary>
    /// <param name="application">The application to check rights for</param>
    /// <param name="control">The control to check rights for</param>
    /// <param name="permissions">The permissions to check (can be a combination of flags)</param>
    /// <returns>True when the application has the required rights; False if it does not</returns>
    public static bool HasRight(this HesApplication application, IControl control, Permissions permissions)
    {
        // An application without a permissions object is treated as unrestricted, so every check
        // passes.
        if (application.Permissions == null)
        {
            return true;
        }

        // The scopes are parsed again on every call, so each check sees the current scopes.
        var controlPermissions = application.Permissions.ToControlPermissions();

        if (control.Parameters != null)
        {
            foreach (var parameter in control.Parameters)
            {
                // Every parameter and every curve must carry all requested flags. One missing type
                // or flag denies the whole control. A control with no parameters and no curves is
                // allowed.
                if (!controlPermissions.TryGetValue(parameter.Type, out var parameterPermissions) ||
                    !parameterPermissions.HasFlag(permissions))
                {
                    return false;
                }
            }
        }

        if (control.Curves != null)
        {
            foreach (var curve in control.Curves)
            {
                // Curve keys are looked up by enum name, the same form BuildPermissionScope writes
                // for curve types.
                var curveType = curve.CurveType.ToString();
                if (!controlPermissions.TryGetValue(curveType, out var curvePermissions) ||
                    !curvePermissions.HasFlag(permissions))
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Removes a permission from the HES application
    /// </summary>
    /// <param name="application">The application to remove the permission from</param>
    /// <param name="itemType">The type or parameter to remove the permission from</param>
    /// <param name="permissions">The permissions to remove on the given type or parameter</param>
    /// <param name="category">The permission category (controls or settings)</param>
    /// <returns>The updated HES application or null if no changes are required</returns>
    public static HesApplication? RemovePermission(this HesApplication application, string itemType,
        Permissions permissions, PermissionCategories category = PermissionCategories.Controls)
    {
        var permissionToRemove = BuildPermissionScope(category, itemType, permissions);

        // Only an exact string match is removed. A scope with a different flag combination for the
        // same type stays.
        if (application.Permissions?.Scopes.Contains(permissionToRemove) == true)
        {
            // Every copy of the scope is dropped, and the remaining scopes come back in reverse
            // order.
            var reversedScopes = application.Permissions.Scopes.Reverse();
            return application with
            {
                Permissions =
                    new HesApplicationPermissions(reversedScopes.Where(s => s != permissionToRemove).ToList())
            };
        }

        return null;
    }

    /// <summary>
    /// Transforms the permission scopes in their string representation back into an overview of control types and their corresponding permissions
    /// </summary>
    /// <param name="permissions">The application permissions to transform</param>
    /// <returns>An overview of control types mapped onto their corresponding permissions</returns>
    public static Dictionary<string, Permissions> ToControlPermissions(this IHesApplicationPermissions permissions)
    {
        var controlPermissions = new Dictionary<string, Permissions>();
        foreach (var scope in permissions.Scopes.Where(p => p.StartsWith(PermissionCategories.Controls.ToString())))
        {
            var parts = scope.Split('.').ToArray();
            // A scope needs at least a category, a type and a permission.
            if (parts.Length <= 2)
            {
                continue;
            }

            // The middle parts are rejoined so a type that contains dots survives. For example,
            // "Controls.A.B.Read" gives type "A.B" and permission "Read".
            var type = string.Join(".", parts, 1, parts.Length - 2);
            var permission = parts[^1];
            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(permission) ||
                !Enum.TryParse<Permissions>(permission, out var parsedPermissions))
            {
                continue;
            }

            if (controlPermissions.TryGetValue(type, out var typePermissions))
            {
                // Several scopes for the same type are combined with a bitwise OR, so the rights
                // add up.
                controlPermissions[type] = typePermissions | parsedPermissions;
            }
            else
            {
                controlPermissions[type] = parsedPermissions;
            }
        }

        return controlPermissions;
    }
}
