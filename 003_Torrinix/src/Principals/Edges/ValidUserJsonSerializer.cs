/*
 * Extension methods that read ValidUser records from JsonElement trees. GetValidUser wraps the
 * internal constructor, and each property or array method passes it as the element factory to the
 * generic helpers in Torrinix.Text.Json.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Edges;

public static class ValidUserJsonSerializer
{
    #region constructTypeFromJson

    // GetValidUser function
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUser(this JsonElement element)
    {
        // Public access to the internal JSON constructor; the element goes unchanged to
        // PrincipalRole.
        return new ValidUser(element);
    }
    #endregion

    #region JsonElementFunctions
        #region Extension methods for JsonElement XmlElement
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ValidUser GetValidUser(
            this JsonElement element, string propertyName)
        {
            // Reads the named property and builds the ValidUser from it through GetValidUser.
            return  element.GetObject<ValidUser>(propertyName, GetValidUser);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ValidUser TryGetValidUser(
            this JsonElement element, string propertyName)
        {
            // Try form; TryGetObject decides the result for a property that cannot be read.
            return element.TryGetObject<ValidUser>(propertyName, GetValidUser);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ValidUser> GetValidUserArray(
            this JsonElement element)
        {
            // Uses this element itself as the array, converting each item with GetValidUser.
            return element.GetObjectArray<ValidUser>(GetValidUser);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ValidUser> GetValidUserArray(
            this JsonElement element, string propertyName)
        {
             // Same conversion applied to the array held in the named property.
             return element.GetObjectArray<ValidUser>(propertyName, GetValidUser);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ValidUser> TryGetValidUserArray(
            this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<ValidUser>(propertyName, GetValidUser);
        }
        #endregion
    #endregion JsonElementFunctions
}
