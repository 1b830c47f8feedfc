namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;

    /// <remarks/>
    public static class AlterDigitalTwinStateNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Gets a <see cref="AlterDigitalTwinStateNotificationMessage"/> from the <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The element to get the data out from.</param>
        /// <returns>The extracted data out of the element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage GetAlterDigitalTwinStateNotificationMessage(this JsonElement element)
        {
            // Every JSON entry point in this class ends here, so a change to how the message reads
            // its JSON is made in that constructor and not in these helpers.
            return new AlterDigitalTwinStateNotificationMessage(element);
        }

        /// <summary>
        /// Gets a <see cref="AlterDigitalTwinStateNotificationMessage"/> from the <paramref name="element"/>.<paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The element to get the data out from.</param>
        /// <param name="propertyName">The name of the property to get the data out from.</param>
        /// <returns>The extracted data out of the element property name.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage GetAlterDigitalTwinStateNotificationMessage(this JsonElement element, string propertyName)
        {
            // The static lambda captures nothing, so no closure is allocated per call; it only
            // forwards the property's value to the single-element overload.
            return element.GetObject(propertyName, static (e) => GetAlterDigitalTwinStateNotificationMessage(e));
        }

        /// <summary>
        /// Tries to get a <see cref="AlterDigitalTwinStateNotificationMessage"/> from the <paramref name="element"/>.<paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The element that contains the property name and its value.</param>
        /// <param name="propertyName">The name of the property that is contained in the object.</param>
        /// <returns>Returns the marked property value otherwise it returns null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage? TryGetAlterDigitalTwinStateNotificationMessage(this JsonElement element, string propertyName)
        {
            // The nullable return is the only contract difference from the Get overload above; how
            // a missing or null property is handled is left to TryGetObject.
            return element.TryGetObject(propertyName, static (e) => GetAlterDigitalTwinStateNotificationMessage(e));
        }

        /// <summary>
        /// Converts the <see cref="JsonElement"/> .
        /// </summary>
        /// <param name="element">The element that contains the values to convert to a array of <see cref="AlterDigitalTwinStateNotificationMessage"/>.</param>
        /// <returns>The converted element as a array of <see cref="AlterDigitalTwinStateNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AlterDigitalTwinStateNotificationMessage> GetAlterDigitalTwinStateNotificationMessageArray(this JsonElement element)
        {
            // Each array item goes through the same single-element path, so items are parsed
            // exactly as a standalone message would be.
            return element.GetObjectArray(static (e) => GetAlterDigitalTwinStateNotificationMessage(e));
        }

        /// <summary>
        /// Gets the <see cref="JsonElement"/> "PropertyName" array.
        /// </summary>
        /// <param name="element">The element that contains the property name of "PropertyName".</param>
        /// <returns>The array of <see cref="AlterDigitalTwinStateNotificationMessage"/> objects or null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AlterDigitalTwinStateNotificationMessage> GetAlterDigitalTwinStateNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // The return type is non-nullable here, unlike the Try variant below, so callers of
            // this overload do not null-check the list.
            return element.GetObjectArray(propertyName, static (e) => GetAlterDigitalTwinStateNotificationMessage(e));
        }

        /// <summary>
        /// Tries to get the <see cref="JsonElement"/> "PropertyName" array.
        /// </summary>
        /// <param name="element">The element that contains the property name of "PropertyName".</param>
        /// <returns>The array of <see cref="AlterDigitalTwinStateNotificationMessage"/> objects or null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AlterDigitalTwinStateNotificationMessage>? TryGetAlterDigitalTwinStateNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Keep this in step with TryGetAlterDigitalTwinStateNotificationMessage so absent
            // properties behave the same for single values and arrays.
            return element.TryGetObjectArray(propertyName, static (e) => GetAlterDigitalTwinStateNotificationMessage(e));
        }
    }
}
