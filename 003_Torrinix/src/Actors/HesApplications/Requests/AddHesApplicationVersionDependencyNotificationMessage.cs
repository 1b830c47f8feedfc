/*
 * Carries the notification form of the AddHesApplicationVersionDependency request as a sealed
 * record that adds no fields to NotificationMessage. Its state comes either from the request,
 * response and target actor id given to the public constructor, or from the JSON and XML read back
 * by the internal constructors. For writing, ToJson leaves everything to the base, while
 * ToXmlAsync wraps the base's attributes and child elements in its own named element. Two static
 * classes of extension methods are the public parse path, and each of them funnels into one
 * internal constructor.
 */
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
    [XmlType("AddHesApplicationVersionDependencyNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddHesApplicationVersionDependencyNotificationMessage : NotificationMessage,
        IEquatable<AddHesApplicationVersionDependencyNotificationMessage>
    {
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(AddHesApplicationVersionDependencyNotificationMessage);

        /// <summary>
        /// Every value goes to the base constructor because this record keeps no state of its own.
        /// </summary>
        public AddHesApplicationVersionDependencyNotificationMessage(IAddHesApplicationVersionDependencyRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
        {
        }
        
        /// <summary>
        /// Reached through the JSON extension methods below; the whole object element goes to the
        /// base, since there are no extra properties to read here.
        /// </summary>
        internal AddHesApplicationVersionDependencyNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// Reached through the XML extension methods, which supply the prefix and namespace manager
        /// the base uses to find its child elements.
        /// </summary>
        internal AddHesApplicationVersionDependencyNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // Nothing is added to the base output, so no wrapping name is written here, unlike the
            // XML form.
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The start element must be open before the attributes, and the attributes must come
            // before the child elements, because an XmlWriter rejects attributes once element
            // content has begun; a null prefix leaves the writer to pick or declare one for the
            // namespace.
            await writer.WriteStartElementAsync(null, "AddHesApplicationVersionDependencyNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Holds the same text as the request's Type, so a notification names the request type that
        /// produced it; the attributes name it _rt for both JSON and XML.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/HesApplications/Requests/AddHesApplicationVersionDependency";
        
        /// <inheritdoc />
        public override string ToString()
        {
            // Produces the usual record text:
            // "AddHesApplicationVersionDependencyNotificationMessage { }" when PrintMembers writes
            // nothing, or "... { members }" with a space before the brace when it does.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(AddHesApplicationVersionDependencyNotificationMessage));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // There are no own members to print; the base's return value tells ToString whether to
            // add the trailing space.
            return base.PrintMembers(builder);
        }


        /// <inheritdoc />
        public override int GetHashCode()
        {
            // With no extra fields, the base hash stays consistent with Equals, which also defers
            // to the base.
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(AddHesApplicationVersionDependencyNotificationMessage? other)
        {
            // The reference check returns early for the same instance; any other value, null
            // included, is settled by the base, with EqualityContract fixed to this exact type.
            return (object)this == other || base.Equals(other);
        }
    }

    /// <summary>
    /// Parses the notification from JSON: the parameterless form treats the element itself as the
    /// object, and every other form passes that form as the per-item factory to a shared helper.
    /// </summary>
    public static class AddHesApplicationVersionDependencyNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage GetAddHesApplicationVersionDependencyNotificationMessage(this JsonElement element)
        {
            return new AddHesApplicationVersionDependencyNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage GetAddHesApplicationVersionDependencyNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetAddHesApplicationVersionDependencyNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage? TryGetAddHesApplicationVersionDependencyNotificationMessage(this JsonElement element, string propertyName)
        {
            // This is the same lookup as the Get form, but its result type is nullable.
            return element.TryGetObject(propertyName, GetAddHesApplicationVersionDependencyNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyNotificationMessage> GetAddHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element)
        {
            // Reads the element itself as an array, and the single-element overload builds each
            // item.
            return element.GetObjectArray(GetAddHesApplicationVersionDependencyNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyNotificationMessage> GetAddHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddHesApplicationVersionDependencyNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyNotificationMessage>? TryGetAddHesApplicationVersionDependencyNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetAddHesApplicationVersionDependencyNotificationMessage);
        }
    }

    /// <summary>
    /// Mirrors the JSON methods for XML; every overload defaults the prefix to ns and, when no
    /// manager is passed, builds one on the element that binds ns to the message namespace, so the
    /// two defaults agree.
    /// </summary>
    public static class AddHesApplicationVersionDependencyNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage GetAddHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // For example, a call with only an element yields the prefix ns and a fresh manager
            // that maps ns to the urn namespace, and the internal constructor reads the base
            // fields with them.
            return new AddHesApplicationVersionDependencyNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage GetAddHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Finds the child named propertyName with the same defaults, then parses it with the
            // overload above.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyNotificationMessage? TryGetAddHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyNotificationMessage> GetAddHesApplicationVersionDependencyNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyNotificationMessage>? TryGetAddHesApplicationVersionDependencyNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyNotificationMessageFromElement);
        }
    }
}
