/*
 * Marks a notification as belonging to the add-Selmelix request. It does this by giving the
 * notification its own type, XML element name and fixed request-type string. The request, the
 * response, the target actor id and their JSON and XML handling all stay in the
 * NotificationMessage base. The JSON and XML constructors pass their input straight to the base,
 * and ToJson leaves all output to the base. ToXmlAsync only opens and closes an
 * AddSelmelixNotificationMessage element in the urn:ieee:std:2030.5:ns namespace around the
 * attribute and element writers, which this record inherits without overriding. Two static
 * extension classes provide readers for single, optional and list values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// The XmlType name and namespace match the element that ToXmlAsync writes by hand.
    /// </summary>
    [XmlType("AddSelmelixNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddSelmelixNotificationMessage : NotificationMessage, IEquatable<AddSelmelixNotificationMessage>
    {
        /// <summary>
        /// Overriding EqualityContract makes an instance equal only to other
        /// AddSelmelixNotificationMessage instances, never to a base NotificationMessage or another
        /// subtype holding the same request, response and target.
        /// </summary>
        protected override System.Type EqualityContract => typeof(AddSelmelixNotificationMessage);
        
        /// <summary>
        /// The request parameter is typed as IAddSelmelixRequestMessage, so code that builds an
        /// instance directly cannot attach another kind of request message.
        /// </summary>
        public AddSelmelixNotificationMessage(IAddSelmelixRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
        { 
        }

        /// <summary>
        /// All reading is done by the base constructor, because this record has no stored members
        /// of its own.
        /// </summary>
        internal AddSelmelixNotificationMessage(JsonElement json) : base(json)
        {
        }
        
        internal AddSelmelixNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix,
            System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }
        
        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Overriding changes nothing here: the JSON output is exactly what the base writes.
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Only the outer element name differs from the base. Attributes go first because
            // XmlWriter accepts them only before child content, and then the inherited element
            // writer emits the body.
            await writer.WriteStartElementAsync(null, "AddSelmelixNotificationMessage", "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [System.Text.Json.Serialization.JsonPropertyName("_rt")]
        [System.Xml.Serialization.XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/AddSelmelix";
        
        /// <inheritdoc />
        public override string ToString()
        {
            // The output looks like "AddSelmelixNotificationMessage { ...members... }". The space
            // before the closing brace is added only when PrintMembers reports it wrote something.
            var sb = new StringBuilder();
            sb.Append("AddSelmelixNotificationMessage");
            sb.Append(" { ");
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');

            return sb.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // This record adds no members, so the printed members are exactly the ones the base
            // prints. The return value decides whether ToString adds the space before the closing
            // brace.
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash comes wholly from the base. This matches Equals, which also compares no
            // fields of its own.
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(AddSelmelixNotificationMessage? other)
        {
            // There are no extra fields to compare, so the trailing "&& true" never changes the
            // result. Equality is decided by the reference check or by base.Equals, and the type
            // check comes through the overridden EqualityContract.
            return (ReferenceEquals(this, other) || base.Equals(other)) && true;
        }
        
        /// <summary>
        /// This supports with-expressions. The base copy constructor copies the inherited state,
        /// and this record has nothing more to copy.
        /// </summary>
        private AddSelmelixNotificationMessage(AddSelmelixNotificationMessage original): base(original) 
        {
        }
    };

    /// <summary>
    /// Every reader here ends in the internal JSON constructor. The named-property, Try and array
    /// overloads pass the one-argument GetAddSelmelixNotificationMessage to a generic helper as the
    /// factory for each element found.
    /// </summary>
    public static class AddSelmelixNotificationMessageJsonSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage GetAddSelmelixNotificationMessage(
            this System.Text.Json.JsonElement element)
        {
            return new Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage(element);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage GetAddSelmelixNotificationMessage(
            this System.Text.Json.JsonElement element, System.String propertyName)
        {
            // Here the property named by propertyName is read rather than the element itself. This
            // overload is the entry point when the notification is nested inside a larger JSON
            // object.
            return element.GetObject(propertyName, GetAddSelmelixNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage TryGetAddSelmelixNotificationMessage(
            this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.TryGetObject(propertyName, GetAddSelmelixNotificationMessage
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage>
            GetAddSelmelixNotificationMessageArray(this System.Text.Json.JsonElement element)
        {
            return element.GetObjectArray(GetAddSelmelixNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage>
            GetAddSelmelixNotificationMessageArray(
                this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddSelmelixNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage>
                TryGetAddSelmelixNotificationMessageArray(
                    this System.Text.Json.JsonElement element, System.String propertyName) =>
            element.TryGetObjectArray(propertyName,
                GetAddSelmelixNotificationMessage);
    }
    
    /// <summary>
    /// A null prefix becomes "ns", and a null namespace manager becomes one built from the element
    /// by DefaultNamespaceManager with "ns" and urn:ieee:std:2030.5:ns. So callers can omit both
    /// when the document uses that namespace.
    /// </summary>
    public static class AddSelmelixNotificationMessageXmlSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage 
            GetAddSelmelixNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // This reads from this element itself, passing the resolved prefix and manager on to
            // the base constructor.
            return new Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage 
            GetAddSelmelixNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage TryGetAddSelmelixNotificationMessageFromElement(
            this System.Xml.XmlElement xmlElement, System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixNotificationMessageFromElement
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage>
            GetAddSelmelixNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                System.String propertyName, string? defaultPrefix = null,
                System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The array form passes GetAddSelmelixNotificationMessageFromElement as the factory,
            // so each item is built with the same resolved prefix and namespace manager.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessage>
                TryGetAddSelmelixNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                    System.String propertyName, string? defaultPrefix = null,
                    System.Xml.XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddSelmelixNotificationMessageFromElement);
    }

}
