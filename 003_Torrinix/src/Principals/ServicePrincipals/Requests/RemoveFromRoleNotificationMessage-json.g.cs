namespace Torrinix.Principals.ServicePrincipals.Requests;

using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public static class RemoveFromRoleNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> to a <see cref="RemoveFromRoleNotificationMessage"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The <see cref="JsonElement"/> representation of a <see cref="RemoveFromRoleNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element)
        => new RemoveFromRoleNotificationMessage(element);

    /// <summary>
    /// Extracts a child <see cref="RemoveFromRoleNotificationMessage"/> property from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the object.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>A <see cref="RemoveFromRoleNotificationMessage"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject<RemoveFromRoleNotificationMessage>(propertyName, GetRemoveFromRoleNotificationMessage);

    /// <summary>
    /// Attempts to extract a child <see cref="RemoveFromRoleNotificationMessage"/> property from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the object.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>A <see cref="RemoveFromRoleNotificationMessage"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage? TryGetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<RemoveFromRoleNotificationMessage>(propertyName, GetRemoveFromRoleNotificationMessage);

    /// <summary>
    /// Gets an array of <see cref="RemoveFromRoleNotificationMessage"/> objects from a <see cref="JsonElement"/> representing an array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="RemoveFromRoleNotificationMessage"/> objects.</param>
    /// <returns>An array of <see cref="RemoveFromRoleNotificationMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray<RemoveFromRoleNotificationMessage>(GetRemoveFromRoleNotificationMessage);

    /// <summary>
    /// Gets an array of <see cref="RemoveFromRoleNotificationMessage"/> objects from a <see cref="JsonElement"/> (given a specific name) representing an array.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="RemoveFromRoleNotificationMessage"/> objects.</param>
    /// <param name="propertyName">The name of the property to extract.</param>
    /// <returns>An array of <see cref="RemoveFromRoleNotificationMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<RemoveFromRoleNotificationMessage>(propertyName, GetRemoveFromRoleNotificationMessage);

    /// <summary>
    /// Attempts to extract an array of <see cref="RemoveFromRoleNotificationMessage"/> objects from a <see cref="JsonElement"/> (given a specific name).
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> from which to extract the <see cref="RemoveFromRoleNotificationMessage"/> objects.</param>
    /// <param name="propertyName">The property name to extract.</param>
    /// <returns>An array of <see cref="RemoveFromRoleNotificationMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage>? TryGetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<RemoveFromRoleNotificationMessage>(propertyName, GetRemoveFromRoleNotificationMessage);
}
