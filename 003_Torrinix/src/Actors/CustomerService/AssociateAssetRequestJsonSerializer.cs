/*
 * Extension methods that turn a JsonElement into AssociateAssetRequest values, either from the
 * element itself or from one of its named properties, singly or as read-only lists. Every overload
 * ends in the single-element form, which calls the record's internal JSON constructor. The
 * property and array forms pass that method group as a delegate to the shared Torrinix.Text.Json
 * helpers.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService;
/// <summary>
/// Provides deserialization of AssociateAssetRequest from a <see cref="JsonElement"/>.
/// </summary>
public static class AssociateAssetRequestJsonSerializer
{
    /// <summary>
    /// This is the base conversion. The other five overloads pass this method to the helpers, so
    /// any change here reaches all of them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest GetAssociateAssetRequest(this JsonElement element)
        => new AssociateAssetRequest(element);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest GetAssociateAssetRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAssociateAssetRequest);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest? TryGetAssociateAssetRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAssociateAssetRequest);

    /// <summary>
    /// This is the array form with no property name, used when the element is itself the array. The
    /// trailing ! only silences the nullable warning and does no check at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetRequest> GetAssociateAssetRequestArray(this JsonElement element)
        => element.GetObjectArray(GetAssociateAssetRequest)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetRequest> GetAssociateAssetRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAssociateAssetRequest)!;
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetRequest>? TryGetAssociateAssetRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAssociateAssetRequest);
}
