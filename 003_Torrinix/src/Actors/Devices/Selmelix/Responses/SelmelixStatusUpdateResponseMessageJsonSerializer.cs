using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

	/// <summary>
	/// Json deserializer for <see cref="SelmelixStatusUpdateResponseMessage"/>
	/// </summary>
    public static class SelmelixStatusUpdateResponseMessageJsonSerializer
    {
    
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessage(this JsonElement element)
        {
            // The constructor it calls is internal, so this extension is the public way to read
            // one message from an element that holds the message itself. The property-name and
            // array overloads below pass this method as the per-element reader, so a change here
            // alters every one of them.
            return new SelmelixStatusUpdateResponseMessage(element);
        }
        
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSelmelixStatusUpdateResponseMessage);
        
        /// <summary>
        /// Tries to deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateResponseMessage? TryGetSelmelixStatusUpdateResponseMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixStatusUpdateResponseMessage);
        
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateResponseMessage> GetSelmelixStatusUpdateResponseMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixStatusUpdateResponseMessage);

        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateResponseMessage> GetSelmelixStatusUpdateResponseMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixStatusUpdateResponseMessage);
        
        /// <summary>
        /// Tries to deserializes the json element to <see cref="SelmelixStatusUpdateResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateResponseMessage>? TryGetSelmelixStatusUpdateResponseMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixStatusUpdateResponseMessage);
    }
