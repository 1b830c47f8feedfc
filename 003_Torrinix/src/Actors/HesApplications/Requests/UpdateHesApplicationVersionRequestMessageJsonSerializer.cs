/*
 * Extension methods that build UpdateHesApplicationVersionRequestMessage records from
 * System.Text.Json elements. The element-only method calls the record's internal JSON constructor,
 * which reads the "request" payload before the shared fields. Every other method passes that
 * method as the item factory to a Torrinix.Text.Json helper, either for a named property or for an
 * array, in Get and Try forms.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System.Text.Json;
using Torrinix;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

public static class UpdateHesApplicationVersionRequestMessageJsonSerializer
{
    #region Get Methods

    /// <summary>
    /// Expects element to be the message object itself, with its payload under "request".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage GetUpdateHesApplicationVersionRequestMessage(this JsonElement element) =>
        new UpdateHesApplicationVersionRequestMessage(element);

    /// <summary>
    /// Reads the named property through GetObject and converts it with the method above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage GetUpdateHesApplicationVersionRequestMessage(this JsonElement element, string propertyName) =>
        element
            .GetObject(
                propertyName,
                GetUpdateHesApplicationVersionRequestMessage);

    /// <summary>
    /// TryGetObject form of the lookup above; its declared return type is not nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage TryGetUpdateHesApplicationVersionRequestMessage(this JsonElement element, string propertyName) =>
        element
            .TryGetObject(
                propertyName,
                GetUpdateHesApplicationVersionRequestMessage);

    /// <summary>
    /// element itself must be the array, and each item goes through the single-element method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationVersionRequestMessage> GetUpdateHesApplicationVersionRequestMessageArray(this JsonElement element) =>
        element
            .GetObjectArray(
                GetUpdateHesApplicationVersionRequestMessage);

    /// <summary>
    /// Same conversion for an array stored under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationVersionRequestMessage> GetUpdateHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName) =>
        element
            .GetObjectArray(
                propertyName,
                GetUpdateHesApplicationVersionRequestMessage);

    /// <summary>
    /// TryGetObjectArray form of the named-array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationVersionRequestMessage> TryGetUpdateHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName) =>
        element
            .TryGetObjectArray(
                propertyName,
                GetUpdateHesApplicationVersionRequestMessage);

    #endregion
}
