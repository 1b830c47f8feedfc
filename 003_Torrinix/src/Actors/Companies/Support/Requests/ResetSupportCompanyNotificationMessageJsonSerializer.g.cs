using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Provides serialization extensions for <see cref="ResetSupportCompanyNotificationMessage"/> objects.
/// (Generated)
/// </summary>
public static class ResetSupportCompanyNotificationMessageJsonSerializer
{
    /// <summary>
    /// Creates a <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage" /> object from the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to deserialize from.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage"/> instance.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage GetResetSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element)
    {
        return new Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage(element);
    }

    /// <summary>
    /// Reads a <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage GetResetSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetResetSupportCompanyNotificationMessage);
    }

    /// <summary>
    /// Attempts to read a <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage"/> object or <see langword="null"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage? TryGetResetSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetResetSupportCompanyNotificationMessage);
    }

    /// <summary>
    /// Creates a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}" /> object from the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to deserialize from.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage> GetResetSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage>)element.GetObjectArray(GetResetSupportCompanyNotificationMessage);
    }

    /// <summary>
    /// Reads a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage> GetResetSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage>)element.GetObjectArray(propertyName, GetResetSupportCompanyNotificationMessage);
    }

    /// <summary>
    /// Attempts to read a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage}"/> object or <see langword="null"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage>? TryGetResetSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessage>?)element.TryGetObjectArray(propertyName, GetResetSupportCompanyNotificationMessage);
    }
}
