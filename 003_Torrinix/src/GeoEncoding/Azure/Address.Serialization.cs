using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding.Azure;

/// <summary>
///     JSON-serialization for the
///     <seealso
///         href="https://learn.microsoft.com/en-us/rest/api/maps/geolocation/get-ip-to-location">
///         IP address geo-location
///     </seealso>
///     .
/// </summary>
public static class AddressJsonSerializer
{
    /// <summary>
    ///     Gets the object from the element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>
    ///     A <see cref="Address"/> object.
    /// </returns>
    /// <exception cref="ArgumentNullException"> element or type is null.</exception>
    /// <exception cref="ArgumentException"> type is undefined.</exception>
    /// <exception cref="EntryPointNotFoundException">
    ///     Expected properties for the type to be serialized are not present in
    ///     the element.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    ///     The element is not an object or an item in an array is missing the
    ///     discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address GetAddress(this JsonElement element) => new(element);

    /// <summary>
    ///     Gets the serialized value for a property and converts the value to its
    ///     equivalent.
    /// </summary>
    /// <param name="element">The containing element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>
    ///     A <see cref="Address"/> object.
    /// </returns>
    /// <exception cref="ArgumentNullException">element is null.</exception>
    /// <exception cref="EntryPointNotFoundException">
    ///     The property with the specified name is not present in the object.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    ///     The element is not an object or an item in an array is missing the
    ///     discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address GetAddress(
        this JsonElement element,
        string propertyName
    ) => element.GetObject(propertyName, GetAddress);

    /// <summary>
    ///     Tries to get the serialized value for a property and convert the value to
    ///     its equivalent.
    /// </summary>
    /// <param name="element">The containing element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>
    ///     A <see cref="Address"/> object.
    /// </returns>
    /// <exception cref="ArgumentNullException">element is null.</exception>
    /// <exception cref="InvalidOperationException">
    ///     The element is not an object or an item in an array is missing the
    ///     discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address TryGetAddress(
        this JsonElement element,
        string propertyName
    ) => element.TryGetObject(
        propertyName,
        GetAddress
    );

    /// <summary>
    ///     Gets the serialized array elements of the type as a read-only list.
    /// </summary>
    /// <param name="element">The containing element.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;Address&gt;"/> representing the elements in
    ///     the containing list.
    /// </returns>
    /// <exception cref="ArgumentNullException">element is null.</exception>
    /// <exception cref="JsonException">
    ///     The containing element is not an array.
    /// </exception>
    /// <exception cref="EntryPointNotFoundException">
    ///     Expected properties for the type to be serialized are not present in
    ///     the elements of the array.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    ///     An item in the array is missing the discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Address> GetAddressArray(
        this JsonElement element
    ) => element.GetObjectArray(GetAddress);

    /// <summary>
    ///     Gets the serialized array elements of the type as a read-only list, from
    ///     the value of the specified property.
    /// </summary>
    /// <param name="element">The containing element.</param>
    /// <param name="propertyName">The property name of the containing list.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;Address&gt;"/> representing the elements in
    ///     the containing list.
    /// </returns>
    /// <exception cref="ArgumentNullException">element is null.</exception>
    /// <exception cref="EntryPointNotFoundException">
    ///     The property with the specified name is not present in the object.
    /// </exception>
    /// <exception cref="JsonException">
    ///     The value of the specified property is not an array.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    ///     An item in the array is missing the discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Address> GetAddressArray(
        this JsonElement element,
        string propertyName
    ) => element.GetObjectArray(propertyName, GetAddress);

    /// <summary>
    ///     Tries to get the serialized array elements of the type as a read-only
    ///     list, from the value of the specified property.
    /// </summary>
    /// <param name="element">The containing element.</param>
    /// <param name="propertyName">The property name of the containing list.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;Address&gt;"/> representing the elements in
    ///     the containing list.
    /// </returns>
    /// <exception cref="ArgumentNullException">element is null.</exception>
    /// <exception cref="InvalidOperationException">
    ///     An item in the array is missing the discriminator.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Address> TryGetAddressArray(
        this JsonElement element,
        string propertyName
    ) => element.TryGetObjectArray(
        propertyName,
        GetAddress
    );
}
