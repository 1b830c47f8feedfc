using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests{

    #region Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage

        /// <summary>
        /// The XML type name and namespace must stay the same as the element name written in
        /// ToXmlAsync, so XmlSerializer and the handwritten writer agree on the element.
        /// </summary>
        [XmlType(Namespace = "urn:ieee:std:2030.5:ns",TypeName = "SetConfigurationRequestMessage")]
    public sealed record SetConfigurationRequestMessage
        : RequestMessage<Actors.Configuration.IConfigurationDefinition>
            , ISetConfigurationRequestMessage
            , IEquatable<SetConfigurationRequestMessage>
    {
        /// <summary>
        /// The constructor for new requests: correlation links this request to the message that
        /// caused it, and actorId names the target device actor. A source left at default is passed
        /// to the base as is.
        /// </summary>
        public SetConfigurationRequestMessage(IMessage correlation,
                                              Guid actorId,
                                              Actors.Configuration.IConfigurationDefinition request,
                                              RequestSource? source = default)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The configuration payload is read from the "request" property before the base
        /// constructor runs, because the base receives the already-built definition along with the
        /// raw element for its shared fields.
        /// </summary>
        internal SetConfigurationRequestMessage(System.Text.Json.JsonElement json)
            : base(Actors.Configuration.ConfigurationDefinitionJsonSerializer.GetConfigurationDefinition(json, "request"), json)
        {
        }

        /// <summary>
        /// The payload is looked up with defaultPrefix, so the "request" child is matched in the
        /// same namespace that the base uses for its own fields.
        /// </summary>
        internal SetConfigurationRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
            : base(Actors.Configuration.ConfigurationDefinitionXmlSerializer.GetConfigurationDefinitionFromElement(xmlElement, "request", defaultPrefix, nsmgr),
                   xmlElement,
                   defaultPrefix,
                   nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
          // Adds no fields of its own; the type tag comes from the overridden Type property, which
          // the base presumably writes.
          base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
          // The element name and namespace must match the XmlType attribute above. Attributes have
          // to be written before any child element, which is why WriteXmlAttributesAsync comes
          // first.
          await writer.WriteStartElementAsync(null, "SetConfigurationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
          await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
          await WriteXmlElementsAsync(writer).ConfigureAwait(false);
          await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This is a convenience string exposed so that .NET JSON serialization
        /// is easier with non-concrete types such as Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage
        /// </summary>
        [XmlElement("_t"), System.Text.Json.Serialization.JsonPropertyName("_t")]
        public override string Type => "Actors/Devices/Requests/SetConfiguration";
        
        /// <inheritdoc />
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new SetConfigurationNotificationMessage(this, response, targetActorId);

        /// <inheritdoc />
        public override string ToString()
            {
            // Produces the same "Name { members }" form that records generate for ToString, but
            // with this type's name in front.
            var sb = new System.Text.StringBuilder();
            sb.Append(nameof(SetConfigurationRequestMessage));
            sb.Append(" { ");
            // The space goes before '}' only when PrintMembers reports it wrote something, so a
            // message with no members prints as "SetConfigurationRequestMessage { }".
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
          // This record declares no members of its own, so printing, hashing and equality all
          // defer to the base.
          return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(SetConfigurationRequestMessage? other) => ReferenceEquals(this, other) ||  base.Equals(other);
        }
    #endregion

    #region SetConfigurationRequestMessage

    /// <summary>
    /// Reads SetConfigurationRequestMessage from JSON; every overload funnels into the
    /// single-element constructor path.
    /// </summary>
    public static class SetConfigurationRequestMessageJsonSerializer
        {
        /// <summary>
        /// Get an instance of type Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage from 
        /// the current Json element. The correct representation should be that the current element is
        /// an Json element that describes a Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage
        /// type.
        /// 
        /// Example JSON:
        /// {
        ///   ... Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage members
        /// }
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationRequestMessage GetSetConfigurationRequestMessage(
            this System.Text.Json.JsonElement element)
            {
            // Fails if the element has no readable "request" configuration, because the
            // constructor reads it unconditionally.
            return new SetConfigurationRequestMessage(element);
            }

        /// <summary>
        /// Returns an instance of the object created from Json element.
        /// There is an Implicit/Assert assumption in _this_ method, that
        /// the element you want is called <paramref name="propertyName"/>
        /// and asserts when that JsonElement is missing.
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationRequestMessage GetSetConfigurationRequestMessage(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // The named property must exist; use the Try overload when it may be absent.
            return element.GetObject(propertyName, GetSetConfigurationRequestMessage);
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
        public static SetConfigurationRequestMessage? TryGetSetConfigurationRequestMessage(this System.Text.Json.JsonElement element,
                                                                string propertyName)
            {
            // Returns null when the property is missing, JSON null, or cannot be read.
            return element.TryGetObject(propertyName, GetSetConfigurationRequestMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationRequestMessage> GetSetConfigurationRequestMessageArray(
            this System.Text.Json.JsonElement element)
            {
            // The element itself must be a JSON array; each item is built through the same
            // factory.
            return element.GetObjectArray(GetSetConfigurationRequestMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationRequestMessage> GetSetConfigurationRequestMessageArray(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // Picks the child named propertyName, which must be an array.
            return element.GetObjectArray(propertyName, GetSetConfigurationRequestMessage);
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
        public static System.Collections.Generic.IReadOnlyList<SetConfigurationRequestMessage>? TryGetSetConfigurationRequestMessageArray(this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // Null means the property was absent or null, as opposed to an empty array.
            return element.TryGetObjectArray(propertyName, GetSetConfigurationRequestMessage);
            }

    }

    /// <summary>
    /// Reads SetConfigurationRequestMessage from XML, defaulting to prefix "ns" in the IEEE 2030.5
    /// namespace.
    /// </summary>
    public static class SetConfigurationRequestMessageXmlSerializer
    {
    /// <summary>
    /// Returns an instance of XML Element type <see cref="SetConfigurationRequestMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequestMessage GetSetConfigurationRequestMessageFromElement(
            this System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // A manager supplied without a prefix must still bind "ns", because the prefix falls back
        // separately from the manager.
        return new SetConfigurationRequestMessage(xmlElement,
                                    defaultPrefix ?? "ns",
                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="SetConfigurationRequestMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequestMessage GetSetConfigurationRequestMessageFromElement(
            this System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The manager is resolved once and shared by the lookup and the per-element factory.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectFromElement(propertyName,
                                    defaultPrefix ?? "ns",
                                    nsmgr,
                                    GetSetConfigurationRequestMessageFromElement);
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="SetConfigurationRequestMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequestMessage? TryGetSetConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                    string propertyName,
                                                                    string? defaultPrefix = null,
                                                                    System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults match the throwing overload, so both resolve names the same way.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectFromElement(propertyName, 
                                    defaultPrefix ?? "ns",
                                    nsmgr, 
                                    GetSetConfigurationRequestMessageFromElement);
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="SetConfigurationRequestMessage"/>.
    /// The element is assumed to have one or more elements of the XML serializable type.
    /// For each instance of the repeating element a new instance of <see cref="SetConfigurationRequestMessage"/> is created and 
    /// returned as a collection in the return <see cref="System.Collections.Generic.IReadOnlyList{SetConfigurationRequestMessage}"/>
    /// </summary>
    /// <returns>
    /// Returns the list of Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage instances created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetConfigurationRequestMessage> GetSetConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                    string propertyName,
                                                                    string? defaultPrefix = null,
                                                                    System.Xml.XmlNamespaceManager? nsmgr = null) 
    
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        // Each repeated child named propertyName becomes one request, in document order.
        return xmlElement.GetObjectArrayFromElement(propertyName,
                                    defaultPrefix ?? "ns",
                                    nsmgr,
                                    GetSetConfigurationRequestMessageFromElement);
    }

    /// <summary>
    /// Returns an instance of XML Element type <see cref="SetConfigurationRequestMessage"/>.
    /// The element is assumed to have one or more elements of the XML serializable type.
    /// For each instance of the repeating element a new instance of <see cref="SetConfigurationRequestMessage"/> is created and 
    /// returned as a collection in the return <see cref="System.Collections.Generic.IReadOnlyList{SetConfigurationRequestMessage}"/>
    /// </summary>
    /// <returns>
    /// Returns the list of Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessage instances created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetConfigurationRequestMessage>? TryGetSetConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                        string propertyName,
                                                                                                            string? defaultPrefix = null,
                                                                                                            System.Xml.XmlNamespaceManager? nsmgr = null) 
    
    {
        // Null is returned rather than an empty list when nothing matches.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                                     defaultPrefix ?? "ns",
                                     nsmgr,
                                     GetSetConfigurationRequestMessageFromElement);
    }


    }

    #endregion

}
