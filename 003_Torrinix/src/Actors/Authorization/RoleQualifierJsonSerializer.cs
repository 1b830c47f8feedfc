/*
 * Typed JSON readers for RoleQualifier. Each extension method on JsonElement forwards to a generic
 * enum helper from Torrinix.Text.Json with the type argument fixed to RoleQualifier, so callers
 * get a single value, a nullable value or a read-only list without naming the enum. The methods
 * share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Authorization
{
    public static class RoleQualifierJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier GetRoleQualifier(this JsonElement element)
        {
            // This overload works on the element itself rather than on a named property; the next
            // overload takes a property name.
            return element.GetEnum<RoleQualifier>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier GetRoleQualifier(this JsonElement element, string propertyName)
        {
            return element.GetEnum<RoleQualifier>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RoleQualifier? TryGetRoleQualifier(this JsonElement element, string propertyName)
        {
            // The return type is RoleQualifier? rather than RoleQualifier, so a null result is
            // possible here and callers must check HasValue before using it.
            return element.TryGetEnum<RoleQualifier>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> GetRoleQualifierArray(this JsonElement element)
        {
            return element.GetEnumArray<RoleQualifier>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> GetRoleQualifierArray(this JsonElement element, string propertyName)
        {
            return element.GetEnumArray<RoleQualifier>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RoleQualifier> TryGetRoleQualifierArray(this JsonElement element, string propertyName)
        {
            // The Try list form keeps the IReadOnlyList return type, so its result is not wrapped
            // in Nullable the way the single-value Try method's is.
            return element.TryGetEnumArray<RoleQualifier>(propertyName);
        }
    }
}
