using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;
/// <summary>
/// Contains extension methods for converting JSON representations to
/// <see cref="RoleSynchronizationNotificationMessage"/> objects.
/// </summary>
/// <remarks>The methods provided allow for
/// direct retrieval of notification message objects from <see cref="System.Text.Json.JsonElement"/> data, including
/// support for nested properties and arrays.</remarks>
public static class RoleSynchronizationNotificationMessageJsonSerializer
{

    /// <summary>
    /// Creates a <see cref="RoleSynchronizationNotificationMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element holding the role synchronization notification message.</param>
    /// <returns>A new <see cref="RoleSynchronizationNotificationMessage"/> read from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationNotificationMessage GetRoleSynchronizationNotificationMessage(this System.Text.Json.JsonElement element)
    => new RoleSynchronizationNotificationMessage(element);

    /// <summary>
    /// Retrieves a <see cref="RoleSynchronizationNotificationMessage"/> from the specified property of a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the properties to search for the notification message.</param>
    /// <param name="propertyName">The name of the property within the JSON element that contains the serialized
    /// <see cref="RoleSynchronizationNotificationMessage"/>.</param>
    /// <returns>A <see cref="RoleSynchronizationNotificationMessage"/> instance deserialized from the specified property of the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationNotificationMessage GetRoleSynchronizationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
       => element.GetObject(propertyName, GetRoleSynchronizationNotificationMessage);


    /// <summary>
    /// Attempts to retrieve a <see cref="RoleSynchronizationNotificationMessage"/> from the specified property of a JSON object.
    /// </summary>
    /// <param name="element">The JSON element containing the property to read.</param>
    /// <param name="propertyName">The name of the property in the JSON object corresponding to the <see cref="RoleSynchronizationNotificationMessage"/>.</param>
    /// <returns>A <see cref="RoleSynchronizationNotificationMessage"/> if the property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationNotificationMessage? TryGetRoleSynchronizationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
       => element.TryGetObject(propertyName, GetRoleSynchronizationNotificationMessage);

    /// <summary>
    /// Converts a <see cref="System.Text.Json.JsonElement"/> representing an array of JSON objects into a read-only list of <see
    /// cref="RoleSynchronizationNotificationMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element to deserialize. Must represent a JSON array containing objects compatible with <see
    /// cref="RoleSynchronizationNotificationMessage"/>.</param>
    /// <returns>A read-only list of <see cref="RoleSynchronizationNotificationMessage"/> objects deserialized from the provided JSON
    /// array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationNotificationMessage> GetRoleSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetRoleSynchronizationNotificationMessage);

    /// <summary>
    ///  Retrieves an array of <see cref="RoleSynchronizationNotificationMessage"/> objects from the
    ///  specified JSON element and property name.
    /// </summary>
    /// <param name="element"> The JSON element to extract the array from.</param>
    /// <param name="propertyName">The name of the property within the
    /// JSON element that holds the object array.</param>
    ///  <returns>A read-only list of <see cref="RoleSynchronizationNotificationMessage"/> objects
    ///  deserialized from the specified property of the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationNotificationMessage> GetRoleSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRoleSynchronizationNotificationMessage);


    /// <summary>
    /// Attempts to retrieve an array of <see cref="RoleSynchronizationNotificationMessage"/> objects from the specified JSON
    /// element property.
    /// </summary>
    /// <param name="element">The JSON element containing the property to extract.</param>
    /// <param name="propertyName">The name of the property within the JSON element that contains the array of <see
    /// cref="RoleSynchronizationNotificationMessage"/> objects.</param>
    /// <returns>A list of <see cref="RoleSynchronizationNotificationMessage"/> objects if the property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationNotificationMessage>? TryGetRoleSynchronizationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRoleSynchronizationNotificationMessage);

}
