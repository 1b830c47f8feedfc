using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Provides serialization extensions for <see cref="AddToRoleRequestMessage"/> objects.
/// (Generated)
/// </summary>
public static class AddToRoleRequestMessageJsonSerializer
{
    /// <summary>
    /// Creates a <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" /> object from the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to deserialize from.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> instance.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage GetAddToRoleRequestMessage(this System.Text.Json.JsonElement element)
    {
        return new Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage(element);
    }

    /// <summary>
    /// Reads a <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage GetAddToRoleRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetAddToRoleRequestMessage);
    }

    /// <summary>
    /// Attempts to read a <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> object or <see langword="null"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage? TryGetAddToRoleRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddToRoleRequestMessage);
    }

    /// <summary>
    /// Creates a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}" /> object from the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to deserialize from.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>)element.GetObjectArray(GetAddToRoleRequestMessage);
    }

    /// <summary>
    /// Reads a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}"/> object.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>)element.GetObjectArray(propertyName, GetAddToRoleRequestMessage);
    }

    /// <summary>
    /// Attempts to read a <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}" /> object from the specified property in the specified <see cref="System.Text.Json.JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="System.Text.Json.JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property to read.</param>
    /// <returns>A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}"/> object or <see langword="null"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>?)element.TryGetObjectArray(propertyName, GetAddToRoleRequestMessage);
    }
}
