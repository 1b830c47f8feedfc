using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;
/// <summary>
/// Contains extension methods for converting JSON representations to
/// <see cref="RoleSynchronizationRequestMessage"/> objects.
/// </summary>
/// <remarks>The methods provided allow for
/// direct retrieval of request message objects from <see cref="System.Text.Json.JsonElement"/> data, including
/// support for nested properties and arrays.</remarks>
public static class RoleSynchronizationRequestMessageJsonSerializer
{

    /// <summary>
    /// Creates a <see cref="RoleSynchronizationRequestMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element holding the role synchronization request message.</param>
    /// <returns>A new <see cref="RoleSynchronizationRequestMessage"/> read from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage GetRoleSynchronizationRequestMessage(this System.Text.Json.JsonElement element)
    => new RoleSynchronizationRequestMessage(element);

    /// <summary>
    /// Retrieves a <see cref="RoleSynchronizationRequestMessage"/> from the specified property of a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the properties to search for the request message.</param>
    /// <param name="propertyName">The name of the property within the JSON element that contains the serialized
    /// <see cref="RoleSynchronizationRequestMessage"/>.</param>
    /// <returns>A <see cref="RoleSynchronizationRequestMessage"/> instance deserialized from the specified property of the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage GetRoleSynchronizationRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
       => element.GetObject(propertyName, GetRoleSynchronizationRequestMessage);


    /// <summary>
    /// Attempts to retrieve a <see cref="RoleSynchronizationRequestMessage"/> from the specified property of a JSON object.
    /// </summary>
    /// <param name="element">The JSON element containing the property to read.</param>
    /// <param name="propertyName">The name of the property in the JSON object corresponding to the <see cref="RoleSynchronizationRequestMessage"/>.</param>
    /// <returns>A <see cref="RoleSynchronizationRequestMessage"/> if the property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleSynchronizationRequestMessage? TryGetRoleSynchronizationRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
       => element.TryGetObject(propertyName, GetRoleSynchronizationRequestMessage);

    /// <summary>
    /// Converts a <see cref="System.Text.Json.JsonElement"/> representing an array of JSON objects into a read-only list of <see
    /// cref="RoleSynchronizationRequestMessage"/> instances.
    /// </summary>
    /// <param name="element">The JSON element to deserialize. Must represent a JSON array containing objects compatible with <see
    /// cref="RoleSynchronizationRequestMessage"/>.</param>
    /// <returns>A read-only list of <see cref="RoleSynchronizationRequestMessage"/> objects deserialized from the provided JSON
    /// array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationRequestMessage> GetRoleSynchronizationRequestMessageArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetRoleSynchronizationRequestMessage);

    /// <summary>
    ///  Retrieves an array of <see cref="RoleSynchronizationRequestMessage"/> objects from the
    ///  specified JSON element and property name.
    /// </summary>
    /// <param name="element"> The JSON element to extract the array from.</param>
    /// <param name="propertyName">The name of the property within the
    /// JSON element that holds the object array.</param>
    ///  <returns>A read-only list of <see cref="RoleSynchronizationRequestMessage"/> objects
    ///  deserialized from the specified property of the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationRequestMessage> GetRoleSynchronizationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRoleSynchronizationRequestMessage);


    /// <summary>
    /// Attempts to retrieve an array of <see cref="RoleSynchronizationRequestMessage"/> objects from the specified JSON
    /// element property.
    /// </summary>
    /// <param name="element">The JSON element containing the property to extract.</param>
    /// <param name="propertyName">The name of the property within the JSON element that contains the array of <see
    /// cref="RoleSynchronizationRequestMessage"/> objects.</param>
    /// <returns>A list of <see cref="RoleSynchronizationRequestMessage"/> objects if the property can be read.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleSynchronizationRequestMessage>? TryGetRoleSynchronizationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRoleSynchronizationRequestMessage);

}
