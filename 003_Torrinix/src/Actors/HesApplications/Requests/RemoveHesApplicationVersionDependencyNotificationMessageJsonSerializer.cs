/*
 * Extension methods that turn System.Text.Json elements into
 * RemoveHesApplicationVersionDependencyNotificationMessage records. The element-only method calls
 * the record's internal JSON constructor directly. Every other method hands that method, as the
 * per-item factory, to a shared Torrinix.Text.Json helper that finds a named property or walks an
 * array. Single objects and lists both have Get and Try forms that take a property name, and one
 * list method treats the element itself as the array.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

public static class RemoveHesApplicationVersionDependencyNotificationMessageJsonSerializer
{
    #region Get Methods

    /// <summary>
    /// Builds the record straight from element, which must be the message object itself and not a
    /// parent that holds it; the other methods here use this overload as their factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage GetRemoveHesApplicationVersionDependencyNotificationMessage(this JsonElement element) =>
        new RemoveHesApplicationVersionDependencyNotificationMessage(element);

    /// <summary>
    /// Looks up propertyName on element through GetObject and converts the value with the overload
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage GetRemoveHesApplicationVersionDependencyNotificationMessage(this JsonElement element, string propertyName) =>
        element
            .GetObject(
                propertyName,
                GetRemoveHesApplicationVersionDependencyNotificationMessage);

    /// <summary>
    /// Same lookup through TryGetObject; unlike the XML Try readers, the declared return type here
    /// is not nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage TryGetRemoveHesApplicationVersionDependencyNotificationMessage(this JsonElement element, string propertyName) =>
        element
            .TryGetObject(
                propertyName,
                GetRemoveHesApplicationVersionDependencyNotificationMessage);

    /// <summary>
    /// Treats element itself as the JSON array and converts each item with the single-element
    /// overload into a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionDependencyNotificationMessage> GetRemoveHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element) =>
        element
            .GetObjectArray(
                GetRemoveHesApplicationVersionDependencyNotificationMessage);

    /// <summary>
    /// Reads the array stored under propertyName, converting each item the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionDependencyNotificationMessage> GetRemoveHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element, string propertyName) =>
        element
            .GetObjectArray(
                propertyName,
                GetRemoveHesApplicationVersionDependencyNotificationMessage);

    /// <summary>
    /// TryGetObjectArray form of the named-array reader, with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionDependencyNotificationMessage> TryGetRemoveHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element, string propertyName) =>
        element
            .TryGetObjectArray(
                propertyName,
                GetRemoveHesApplicationVersionDependencyNotificationMessage);

    #endregion
}
