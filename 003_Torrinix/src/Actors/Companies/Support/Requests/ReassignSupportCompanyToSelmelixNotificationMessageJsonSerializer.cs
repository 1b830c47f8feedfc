using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

#pragma warning disable

#nullable enable

/// <summary>
/// JSON extension methods for ReassignSupportCompanyToSelmelixNotificationMessage. The Get variants
/// yield a value, while the TryGet variants return null where the property is absent, per the
/// nullable return types. Array variants return IReadOnlyList in element order.
/// </summary>
public static class ReassignSupportCompanyToSelmelixNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage GetReassignSupportCompanyToSelmelixNotificationMessage(
        this JsonElement element)
    {
        // The internal JSON constructor does the parsing. This method exists so the property and
        // array helpers can take it as a delegate from outside the record.
        return new ReassignSupportCompanyToSelmelixNotificationMessage(element);
    }

    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage GetReassignSupportCompanyToSelmelixNotificationMessage(
        this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetReassignSupportCompanyToSelmelixNotificationMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage? TryGetReassignSupportCompanyToSelmelixNotificationMessage(
        this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetReassignSupportCompanyToSelmelixNotificationMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixNotificationMessage> GetReassignSupportCompanyToSelmelixNotificationMessageArray(
        this JsonElement element)
        => element.GetObjectArray(GetReassignSupportCompanyToSelmelixNotificationMessage);

    /// <summary>
    /// Converts the value of a property with a <paramref name="propertyName" /> of the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixNotificationMessage> GetReassignSupportCompanyToSelmelixNotificationMessageArray(
        this JsonElement element,
        string propertyName)
        => element.GetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixNotificationMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixNotificationMessage>? TryGetReassignSupportCompanyToSelmelixNotificationMessageArray(
        this JsonElement element,
        string propertyName)
        => element.TryGetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixNotificationMessage);
}
