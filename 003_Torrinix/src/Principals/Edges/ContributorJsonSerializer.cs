/*
 * Extension methods that read Contributor records from JsonElement trees. The one-argument
 * GetContributor wraps the internal JSON constructor, and every property and array helper passes
 * that method as the factory to the matching generic helper from Torrinix.Text.Json.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Edges;

public static class ContributorJsonSerializer
{
    #region constructTypeFromJson

    // GetContributor function
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor GetContributor(this JsonElement element)
    {
        // Public route to the internal constructor; the element is handed unchanged to
        // PrincipalRole, which reads its values.
        return new Contributor(element);
    }
    #endregion

    #region JsonElementFunctions
        #region Extension methods for JsonElement XmlElement
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Contributor GetContributor(
            this JsonElement element, string propertyName)
        {
            // Looks up the named property and builds the Contributor from it through the
            // GetContributor factory.
            return  element.GetObject<Contributor>(propertyName, GetContributor);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Contributor TryGetContributor(
            this JsonElement element, string propertyName)
        {
            // Try form of the lookup above; how a missing or mismatched property is reported is
            // decided by TryGetObject.
            return element.TryGetObject<Contributor>(propertyName, GetContributor);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Contributor> GetContributorArray(
            this JsonElement element)
        {
            // Reads this element itself as the array, with no property lookup, turning each item
            // into a Contributor.
            return element.GetObjectArray<Contributor>(GetContributor);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Contributor> GetContributorArray(
            this JsonElement element, string propertyName)
        {
             return element.GetObjectArray<Contributor>(propertyName, GetContributor);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Contributor> TryGetContributorArray(
            this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<Contributor>(propertyName, GetContributor);
        }
        #endregion
    #endregion JsonElementFunctions
}
