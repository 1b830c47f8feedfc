using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests{

    #region Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage

    /// <summary>
    /// The type name here must match the element name written in ToXmlAsync.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns",TypeName = "SetConfigurationNotificationMessage")]
    public sealed record SetConfigurationNotificationMessage
        : NotificationMessage , IEquatable<SetConfigurationNotificationMessage>
    {
        /// <summary>
        /// Built from the request it answers plus the response that arrived; targetActorId names
        /// who receives the notification. ToNotification on the request calls this.
        /// </summary>
        public SetConfigurationNotificationMessage(ISetConfigurationRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// All fields are read by the base, since this record adds no state.
        /// </summary>
        internal SetConfigurationNotificationMessage(System.Text.Json.JsonElement json)
            : base(json)
        {
        }

        internal SetConfigurationNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
        base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
        // The element name must match the XmlType attribute. Attributes are written before child
        // elements, as XmlWriter requires.
        await writer.WriteStartElementAsync(null, "SetConfigurationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This is a convenience string exposed so that .NET JSON serialization
        /// is easier with non-concrete types such as Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage
        /// </summary>
        [XmlElement("_rt"), System.Text.Json.Serialization.JsonPropertyName("_rt")]
        public override string RequestType => "Actors/Devices/Requests/SetConfiguration";

        /// <inheritdoc />
        public override string ToString()
            {
            var sb = new System.Text.StringBuilder();
            sb.Append(nameof(SetConfigurationNotificationMessage));
            sb.Append(" { ");
            // The trailing space is added only when members were printed, giving "Name { }" when
            // there are none.
            if (PrintMembers(sb))
                {
                sb.Append(' ');
                }
            sb.Append('}');
            return sb.ToString();
            }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
        return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(SetConfigurationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    }

    #endregion

    #region Json Extensions

        #region Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage extensions

    /// <summary>
    /// Reads SetConfigurationNotificationMessage from JSON; every overload funnels into the
    /// constructor.
    /// </summary>
    public static class SetConfigurationNotificationMessageJsonSerializer
        {
        /// <summary>
        /// Get an instance of type Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage from 
        /// the current Json element. The correct representation should be that the current element is
        /// an Json element that describes a Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage
        /// type.
        /// 
        /// Example JSON:
        /// {
        ///   ... Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage members
        /// }
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationNotificationMessage GetSetConfigurationNotificationMessage(
            this System.Text.Json.JsonElement element)
            {
            // Any validation is left to the base JsonElement constructor.
            return new SetConfigurationNotificationMessage(element);
            }

        /// <summary>
        /// Returns an instance of the object created from Json element.
        /// There is an Implicit/Assert assumption in _this_ method, that
        /// the element you want is called <paramref name="propertyName"/>
        /// and asserts when that JsonElement is missing.
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.SetConfigurationNotificationMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationNotificationMessage GetSetConfigurationNotificationMessage(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // The named property must be present.
            return element.GetObject(propertyName, GetSetConfigurationNotificationMessage);
            }

        /// <summary>
        /// Returns an instance of the object created from Json element.
        /// If the property is not found, the value in the Json element is
        /// "null", or there is an error, null is returned.
        /// </summary>
        /// <returns>
        /// Returns the instance if the property is found, it is not null, and no errors.
        /// If any error or criterion is not met, null is returned.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationNotificationMessage? TryGetSetConfigurationNotificationMessage(this System.Text.Json.JsonElement element,
                                                                string propertyName)
            {
            // Returns null when the property is missing, JSON null, or unreadable.
            return element.TryGetObject(propertyName, GetSetConfigurationNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationNotificationMessage> GetSetConfigurationNotificationMessageArray(
            this System.Text.Json.JsonElement element)
            {
            // The element must be an array; one notification is built per item.
            return element.GetObjectArray(GetSetConfigurationNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationNotificationMessage> GetSetConfigurationNotificationMessageArray(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // The child named propertyName must hold an array.
            return element.GetObjectArray(propertyName, GetSetConfigurationNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// If the property is not found, the value in the Json element is
        /// "null", or there is an error, null is returned.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationNotificationMessage>? TryGetSetConfigurationNotificationMessageArray(this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // Null means absent or null, not empty.
            return element.TryGetObjectArray(propertyName, GetSetConfigurationNotificationMessage);
            }

    }

        #endregion

    #endregion
}
