using System.Runtime.CompilerServices;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Class AddAutomaticTranferSwitchNotificationMessageJsonSerializer.
    /// </summary>
    public static class AddAutomaticTranferSwitchNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Gets the add automatic tranfer switch notification message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element)
        {
            // Construction is delegated to the internal JSON constructor, so this is the public
            // way to build the notification from a JsonElement.
            return new AddAutomaticTranferSwitchNotificationMessage(element);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch notification message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element, String propertyName)
        {
            // The method group reads the named property's value through the single-argument
            // overload above.
            return element.GetObject(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);
        }
        
        /// <summary>
        /// TRies the get add automatic tranfer switch notification message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage TryGetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element, String propertyName)
        {
            // Uses TryGetObject, so how a missing property is handled comes from that shared
            // helper.
            return element.TryGetObject(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch notification message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchNotificationMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element)
        {
            // Each array item is read with the same single-element reader and must be a JSON
            // object the constructor accepts.
            return element.GetObjectArray(GetAddAutomaticTranferSwitchNotificationMessage);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch notification message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchNotificationMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element, String propertyName)
        {
            // Same as the parameterless array form, but reads the array from the named property.
            return element.GetObjectArray(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);
        }

        /// <summary>
        /// Gets the try add automatic tranfer switch notification message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchNotificationMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> TryGetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element, String propertyName)
        {
            // Differs from the one above only in calling TryGetObjectArray.
            return element.TryGetObjectArray(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);
        }


    }

}
