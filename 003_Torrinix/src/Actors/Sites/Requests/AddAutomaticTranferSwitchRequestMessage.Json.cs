using System.Runtime.CompilerServices;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Class AddAutomaticTranferSwitchRequestMessageJsonSerializer.
    /// </summary>
    public static class AddAutomaticTranferSwitchRequestMessageJsonSerializer
    {
        /// <summary>
        /// Gets the add automatic tranfer switch request message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessage(this JsonElement element)
        {
            // Construction is delegated to the internal JSON constructor, so this extension is the
            // public way to build the message from a JsonElement.
            return new AddAutomaticTranferSwitchRequestMessage(element);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch request message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage GetAddAutomaticTranferSwitchRequestMessage(this JsonElement element, String propertyName)
        {
            // The method group is passed as the element reader, so the named property's value is
            // handed to the single-argument overload above.
            return element.GetObject(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
        }
        
        /// <summary>
        /// TRies the get add automatic tranfer switch request message.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchRequestMessage TryGetAddAutomaticTranferSwitchRequestMessage(this JsonElement element, String propertyName)
        {
            // Uses TryGetObject rather than GetObject, so the tolerant handling of an absent
            // property comes from the shared helper, not from this class.
            return element.TryGetObject(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch request message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchRequestMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element)
        {
            // Each array item goes through the same single-element reader, so every item must be a
            // JSON object that the message constructor accepts.
            return element.GetObjectArray(GetAddAutomaticTranferSwitchRequestMessage);
        }

        /// <summary>
        /// Gets the add automatic tranfer switch request message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchRequestMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> GetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element, String propertyName)
        {
            // Same as the parameterless array form, but reads the array from the named property of
            // this element.
            return element.GetObjectArray(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
        }

        /// <summary>
        /// Gets the try add automatic tranfer switch request message array.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IReadOnlyList&lt;AddAutomaticTranferSwitchRequestMessage&gt;.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchRequestMessage> TryGetAddAutomaticTranferSwitchRequestMessageArray(this JsonElement element, String propertyName)
        {
            // The try variant differs from the one above only in calling TryGetObjectArray, so
            // missing-property behaviour follows that helper.
            return element.TryGetObjectArray(propertyName, GetAddAutomaticTranferSwitchRequestMessage);
        }


    }

}
