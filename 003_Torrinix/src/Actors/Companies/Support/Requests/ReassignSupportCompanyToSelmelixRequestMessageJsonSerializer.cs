using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

#nullable enable

/// <summary>
/// Extension methods that read a ReassignSupportCompanyToSelmelixRequestMessage from a JsonElement.
/// Every overload funnels through the single-element converter below, so a change to how one
/// message is parsed reaches the property, nullable and array variants alike.
/// </summary>
public static class ReassignSupportCompanyToSelmelixRequestMessageJsonSerializer
{
    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage GetReassignSupportCompanyToSelmelixRequestMessage(
        this JsonElement element)
    {
        // All parsing lives in the message constructor; this method only makes that constructor
        // usable as a method group for the GetObject, TryGetObject and GetObjectArray helpers.
        return new ReassignSupportCompanyToSelmelixRequestMessage(element);
    }

    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage GetReassignSupportCompanyToSelmelixRequestMessage(
        this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetReassignSupportCompanyToSelmelixRequestMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage? TryGetReassignSupportCompanyToSelmelixRequestMessage(
        this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetReassignSupportCompanyToSelmelixRequestMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequestMessage> GetReassignSupportCompanyToSelmelixRequestMessageArray(
        this JsonElement element)
        => element.GetObjectArray(GetReassignSupportCompanyToSelmelixRequestMessage);

    /// <summary>
    /// Converts the value of a property with a <paramref name="propertyName" /> of the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequestMessage> GetReassignSupportCompanyToSelmelixRequestMessageArray(
        this JsonElement element,
        string propertyName)
        => element.GetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixRequestMessage);

    /// <summary>
    /// Converts the <paramref name="element"/> to an array of <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequestMessage>? TryGetReassignSupportCompanyToSelmelixRequestMessageArray(
        this JsonElement element,
        string propertyName)
        => element.TryGetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixRequestMessage);
}
